// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    /// <summary>A 3D point in drawing units.</summary>
    public class gPoint
    {
        /// <summary>A point on the XY plane.</summary>
        public gPoint(double x, double y) : this(x, y, 0)
        {
        }

        /// <summary>A 3D point.</summary>
        public gPoint(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>A copy of another point.</summary>
        public gPoint(gPoint p) : this(p.x, p.y, p.z)
        {
        }

        /// <summary>X coordinate.</summary>
        public double x { get; set; }
        /// <summary>Y coordinate.</summary>
        public double y { get; set; }
        /// <summary>Z coordinate.</summary>
        public double z { get; set; }

        /// <summary>Direction angle (radians, 0..2PI) of the line from this point to other.</summary>
        public double GetAngle(gPoint other)
        {
            return Globals.NormalizeAngle(Math.Atan2(other.y - y, other.x - x));
        }

        /// <summary>Distance to other on the XY plane.</summary>
        public double Distance2D(gPoint other)
        {
            double dx = other.x - x, dy = other.y - y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>Component-wise difference.</summary>
        public static gPoint operator -(gPoint a, gPoint b)
        {
            return new gPoint(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2}", x, y, z);
        }
    }
}
