// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdCollections;

namespace VectorDraw.Professional.vdObjects
{
    public class CommandActionT
    {
        public void RegenAll() { throw new NotImplementedException(); }
        public void Cancel() { throw new NotImplementedException(); }
        public bool CmdRect(object p1, object p2) { throw new NotImplementedException(); }
        public void CmdErase(vdSelection sel) { throw new NotImplementedException(); }
    }
}
