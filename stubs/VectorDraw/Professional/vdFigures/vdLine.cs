// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdFigures
{
    public class vdLine : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        public vdLine(vdDocument doc, gPoint p1, gPoint p2) { }
    }
}
