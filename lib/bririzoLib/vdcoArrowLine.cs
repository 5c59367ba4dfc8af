using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    public class vdcoArrowLine : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        public gPoint StartPoint { get; set; }
        public gPoint EndPoint { get; set; }
    }
}
