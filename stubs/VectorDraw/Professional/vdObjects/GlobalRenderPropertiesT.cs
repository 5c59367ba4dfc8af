// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>Colours used while picking.</summary>
    public class GlobalRenderPropertiesT
    {
        /// <summary>Colour of the rubber band line or rectangle.</summary>
        public Color RubberBandColor { get; set; } = Color.Gray;
    }
}
