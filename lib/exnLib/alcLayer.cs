using System;
using System.Drawing;

namespace exnLib
{
    public class alcLayer
    {
        public Color Color { get; set; }
        public Color ColorBW { get; set; }
    }
}
