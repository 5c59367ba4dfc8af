// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using VectorDraw.WinMessages;

namespace VectorDraw.Professional.vdObjects
{
    public delegate void ActionJobLoopExEventHandler(object sender, object action, MessageManager.MSG msg, ref bool cancel);
}
