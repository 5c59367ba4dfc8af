// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;

namespace VectorDraw.Professional.vdObjects
{
    public class GlobalRenderPropertiesT
    {
        public Color RubberBandColor { get; set; }
    }
}
