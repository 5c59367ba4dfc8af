// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    public static class Globals
    {
        public static double RadiansToDegrees(double rad) { throw new NotImplementedException(); }
    }
}
