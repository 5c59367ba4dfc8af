// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Geometry;

namespace VectorDraw.Render
{
    /// <summary>Tells whether every primitive point lies inside a polygon.</summary>
    internal class EncloseSink : Sink
    {
        private readonly IList<gPoint> m_Poly;
        internal bool All = true;
        internal bool Any;

        internal EncloseSink(IList<gPoint> poly)
        {
            m_Poly = poly;
        }

        internal override void Poly(IList<gPoint> pts, bool closed, Color c)
        {
            foreach (gPoint p in pts)
            {
                Any = true;
                if (!Inside(m_Poly, p))
                    All = false;
            }
        }
    }
}
