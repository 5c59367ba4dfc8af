// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>A figure found under the cursor.</summary>
    public class TransformedFigure
    {
        /// <summary>The figure.</summary>
        public vdFigure Entity { get; set; }
    }
}
