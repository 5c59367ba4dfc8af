// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    /// <summary>An axis-aligned rectangle on the XY plane.</summary>
    public class Box
    {
        /// <summary>The box spanned by two corners.</summary>
        public Box(gPoint lowerLeft, gPoint upperRight)
        {
            Left = Math.Min(lowerLeft.x, upperRight.x);
            Right = Math.Max(lowerLeft.x, upperRight.x);
            Bottom = Math.Min(lowerLeft.y, upperRight.y);
            Top = Math.Max(lowerLeft.y, upperRight.y);
        }

        internal Box()
        {
            Left = Bottom = double.MaxValue;
            Right = Top = double.MinValue;
        }

        /// <summary>Smallest X.</summary>
        public double Left { get; private set; }
        /// <summary>Smallest Y.</summary>
        public double Bottom { get; private set; }
        /// <summary>Largest X.</summary>
        public double Right { get; private set; }
        /// <summary>Largest Y.</summary>
        public double Top { get; private set; }
        /// <summary>Right - Left.</summary>
        public double Width { get { return IsEmpty ? 0 : Right - Left; } }
        /// <summary>Top - Bottom.</summary>
        public double Height { get { return IsEmpty ? 0 : Top - Bottom; } }

        internal bool IsEmpty { get { return Left > Right; } }

        internal gPoint Center { get { return new gPoint((Left + Right) / 2, (Bottom + Top) / 2); } }

        internal void Add(double x, double y)
        {
            Left = Math.Min(Left, x);
            Right = Math.Max(Right, x);
            Bottom = Math.Min(Bottom, y);
            Top = Math.Max(Top, y);
        }

        internal void Add(Box b)
        {
            if (!b.IsEmpty)
            {
                Add(b.Left, b.Bottom);
                Add(b.Right, b.Top);
            }
        }

        /// <summary>The box itself, or a zero box at the origin when nothing was added.</summary>
        internal Box OrZero()
        {
            return IsEmpty ? new Box(new gPoint(0, 0), new gPoint(0, 0)) : this;
        }
    }
}
