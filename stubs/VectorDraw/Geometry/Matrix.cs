// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    public class Matrix
    {
        public Matrix() { }
        public void ScaleMatrix(double sx, double sy, double sz) { throw new NotImplementedException(); }
    }
}
