// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace VectorDraw.Professional.vdPrimaries
{
    public class ActiveActionRenderT
    {
        public System.Windows.Forms.Control control { get; set; }
    }
}
