// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Geometry
{
    /// <summary>The vector between two points.</summary>
    public class Vector
    {
        private readonly double m_X;
        private readonly double m_Y;

        /// <summary>The vector from one point to another.</summary>
        public Vector(gPoint from, gPoint to)
        {
            m_X = to.x - from.x;
            m_Y = to.y - from.y;
        }

        /// <summary>Direction on the XY plane in radians, 0..2PI.</summary>
        public double Angle2DDirection()
        {
            return Globals.NormalizeAngle(Math.Atan2(m_Y, m_X));
        }
    }
}
