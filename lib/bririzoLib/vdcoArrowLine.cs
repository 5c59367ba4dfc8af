using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    /// <summary>
    /// A directed line drawn by the user (from StartPoint to EndPoint).
    /// </summary>
    public class vdcoArrowLine : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        /// <summary>Where the line starts.</summary>
        public gPoint StartPoint { get; set; }
        /// <summary>Where the line (its arrow) ends.</summary>
        public gPoint EndPoint { get; set; }
    }
}
