// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Render
{
    /// <summary>Finds how close the primitives come to a point (0 inside images and texts).</summary>
    internal class PickSink : Sink
    {
        private readonly gPoint m_P;
        internal double Distance = double.MaxValue;

        internal PickSink(gPoint p)
        {
            m_P = p;
        }

        internal override void Poly(IList<gPoint> pts, bool closed, Color c)
        {
            int n = pts.Count;
            if (n == 1)
                Distance = Math.Min(Distance, pts[0].Distance2D(m_P));
            for (int i = 0; i + 1 < n || (closed && i < n && n > 2); i++)
                Distance = Math.Min(Distance, Closest(pts[i], pts[(i + 1) % n], m_P, true).Distance2D(m_P));
        }

        internal override void Text(string s, gPoint pos, double h, double rot, Color c, double wf = 1)
        {
            if (Inside(TextFrame(s, pos, h, rot, wf), m_P))
                Distance = 0;
        }

        internal override void Picture(vdImageDef def, gPoint p0, gPoint px, gPoint py, Color c)
        {
            if (Inside(Frame(p0, px, py), m_P))
                Distance = 0;
        }
    }
}
