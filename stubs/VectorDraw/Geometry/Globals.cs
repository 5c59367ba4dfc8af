// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    /// <summary>Geometry helpers.</summary>
    public static class Globals
    {
        /// <summary>Radians to degrees.</summary>
        public static double RadiansToDegrees(double rad)
        {
            return rad * 180.0 / Math.PI;
        }

        internal static double NormalizeAngle(double a)
        {
            a %= 2 * Math.PI;
            return a < 0 ? a + 2 * Math.PI : a;
        }
    }
}
