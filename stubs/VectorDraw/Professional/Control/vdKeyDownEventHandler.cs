// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System.Windows.Forms;

namespace VectorDraw.Professional.Control
{
    public delegate void vdKeyDownEventHandler(KeyEventArgs e, ref bool cancel);
}
