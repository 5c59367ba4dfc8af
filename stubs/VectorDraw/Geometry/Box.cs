// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    public class Box
    {
        public Box(gPoint lowerLeft, gPoint upperRight) { }
        public double Left { get; set; }
        public double Bottom { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
