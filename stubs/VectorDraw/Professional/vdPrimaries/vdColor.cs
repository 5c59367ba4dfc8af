// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdColor
    {
        public vdColor(Color c) { }
        public vdColor(ColorType t) { }
        public ColorType ColorFlag { get; set; }
        public enum ColorType
        {
            ByLayer,
            ByBlock,
        }
    }
}
