// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    public class gPoint
    {
        public gPoint(double x, double y) { }
        public gPoint(double x, double y, double z) { }
        public gPoint(gPoint p) { }
        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }
        public double GetAngle(gPoint other) { throw new NotImplementedException(); }
        public double Distance2D(gPoint other) { throw new NotImplementedException(); }
        public static gPoint operator -(gPoint a, gPoint b) { throw new NotImplementedException(); }
    }
}
