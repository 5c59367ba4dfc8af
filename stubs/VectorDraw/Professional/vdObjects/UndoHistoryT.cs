// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Professional.vdObjects
{
    public class UndoHistoryT
    {
        public void PushEnable(bool b) { throw new NotImplementedException(); }
        public void PopEnable() { throw new NotImplementedException(); }
    }
}
