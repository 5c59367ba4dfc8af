// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>A pen colour: a true colour, or taken from the layer or the block insert.</summary>
    public class vdColor
    {
        /// <summary>A true colour.</summary>
        public vdColor(Color c)
        {
            SystemColor = c;
            ColorFlag = ColorType.ByColor;
        }

        /// <summary>A colour taken from the layer or the block insert.</summary>
        public vdColor(ColorType t)
        {
            SystemColor = Color.Black;
            ColorFlag = t;
        }

        /// <summary>Where the colour comes from.</summary>
        public ColorType ColorFlag { get; set; }
        /// <summary>The true colour (used when ColorFlag is ByColor).</summary>
        public Color SystemColor { get; set; }

        internal string ToXml()
        {
            return ColorFlag == ColorType.ByLayer ? "L" : ColorFlag == ColorType.ByBlock ? "B" : SystemColor.ToArgb().ToString("X8");
        }

        internal static vdColor FromXml(string s)
        {
            if (s == null || s == "L")
                return new vdColor(ColorType.ByLayer);
            if (s == "B")
                return new vdColor(ColorType.ByBlock);
            return new vdColor(Color.FromArgb(int.Parse(s, System.Globalization.NumberStyles.HexNumber)));
        }

        /// <summary>Sources of a pen colour.</summary>
        public enum ColorType
        {
            ByLayer,
            ByBlock,
            ByColor,
        }
    }
}
