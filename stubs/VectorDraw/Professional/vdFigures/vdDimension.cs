// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdFigures
{
    public class vdDimension : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        public vdDimstyle Style { get; set; }
    }
}
