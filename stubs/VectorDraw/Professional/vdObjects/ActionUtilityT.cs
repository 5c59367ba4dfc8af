// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Actions;
using VectorDraw.Geometry;

namespace VectorDraw.Professional.vdObjects
{
    public class ActionUtilityT
    {
        public StatusCode getUserPoint(out gPoint pt) { throw new NotImplementedException(); }
        public object getUserPoint() { throw new NotImplementedException(); }
        public StatusCode getUserRefPoint(gPoint refPt, out gPoint pt) { throw new NotImplementedException(); }
    }
}
