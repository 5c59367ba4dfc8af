// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Geometry;

namespace VectorDraw.Render
{
    /// <summary>Finds the object snap point nearest to the cursor among the primitives.</summary>
    internal class SnapSink : Sink
    {
        private readonly gPoint m_Cur;
        private readonly double m_Tol;
        private readonly OsnapMode m_Mode;
        private readonly gPoint m_Ref;
        private readonly List<gPoint[]> m_Segs = new List<gPoint[]>();
        private gPoint m_Best;
        private double m_BestD = double.MaxValue;
        private gPoint m_Near;
        private double m_NearD = double.MaxValue;

        internal SnapSink(gPoint cur, double tol, OsnapMode mode, gPoint refPt)
        {
            m_Cur = cur;
            m_Tol = tol;
            m_Mode = mode;
            m_Ref = refPt;
        }

        internal override void Node(gPoint p, OsnapMode kind)
        {
            if ((m_Mode & kind) != 0)
            {
                double d = p.Distance2D(m_Cur);
                if (d <= m_Tol && d < m_BestD)
                {
                    m_Best = p;
                    m_BestD = d;
                }
            }
        }

        internal override void Poly(IList<gPoint> pts, bool closed, Color c)
        {
            int n = pts.Count;
            for (int i = 0; i < n; i++)
                Node(pts[i], OsnapMode.END);
            if (closed && n > 2)
            {
                Box b = new Box();
                foreach (gPoint p in pts)
                    b.Add(p.x, p.y);
                Node(b.Center, OsnapMode.CEN);
            }
            for (int i = 0; i + 1 < n || (closed && i < n && n > 2); i++)
            {
                gPoint a = pts[i], e = pts[(i + 1) % n];
                gPoint q = Closest(a, e, m_Cur, true);
                double d = q.Distance2D(m_Cur);
                if (d > m_Tol)
                    continue;
                Node(new gPoint((a.x + e.x) / 2, (a.y + e.y) / 2, (a.z + e.z) / 2), OsnapMode.MID);
                if (m_Ref != null)
                    Node(Closest(a, e, m_Ref, false), OsnapMode.PER);
                if ((m_Mode & OsnapMode.NEA) != 0 && d < m_NearD)
                {
                    m_Near = q;
                    m_NearD = d;
                }
                if ((m_Mode & OsnapMode.INTERS) != 0 && m_Segs.Count < 500)
                    m_Segs.Add(new[] { a, e });
            }
        }

        /// <summary>The snap point found, or null.</summary>
        internal gPoint Result()
        {
            for (int i = 0; i < m_Segs.Count; i++)
                for (int j = i + 1; j < m_Segs.Count; j++)
                {
                    gPoint a = m_Segs[i][0], b = m_Segs[i][1], c = m_Segs[j][0], d = m_Segs[j][1];
                    double den = (b.x - a.x) * (d.y - c.y) - (b.y - a.y) * (d.x - c.x);
                    if (Math.Abs(den) < 1e-12)
                        continue;
                    double t = ((c.x - a.x) * (d.y - c.y) - (c.y - a.y) * (d.x - c.x)) / den;
                    double u = ((c.x - a.x) * (b.y - a.y) - (c.y - a.y) * (b.x - a.x)) / den;
                    if (t >= 0 && t <= 1 && u >= 0 && u <= 1)
                        Node(new gPoint(a.x + t * (b.x - a.x), a.y + t * (b.y - a.y)), OsnapMode.INTERS);
                }
            return m_Best ?? m_Near;
        }
    }
}
