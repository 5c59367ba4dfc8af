// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    public class Vector
    {
        public Vector(gPoint from, gPoint to) { }
        public double Angle2DDirection() { throw new NotImplementedException(); }
    }
}
