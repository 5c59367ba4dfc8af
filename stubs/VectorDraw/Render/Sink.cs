// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Render
{
    /// <summary>Receives the world-coordinate primitives a figure is made of (drawing, extents, picking, snaps).</summary>
    internal abstract class Sink
    {
        internal abstract void Poly(IList<gPoint> pts, bool closed, Color c);

        internal virtual void Text(string s, gPoint pos, double h, double rot, Color c, double wf = 1)
        {
            Poly(TextFrame(s, pos, h, rot, wf), true, c);
        }

        internal virtual void Picture(vdImageDef def, gPoint p0, gPoint px, gPoint py, Color c)
        {
            Poly(Frame(p0, px, py), true, c);
        }

        internal virtual void Node(gPoint p, OsnapMode kind)
        {
        }

        internal static gPoint[] Frame(gPoint p0, gPoint px, gPoint py)
        {
            return new[] { p0, px, new gPoint(px.x + py.x - p0.x, px.y + py.y - p0.y, p0.z), py };
        }

        internal static gPoint[] TextFrame(string s, gPoint pos, double h, double rot, double wf)
        {
            double w = 0.6 * h * wf * Math.Max(1, (s ?? "").Length), c = Math.Cos(rot), n = Math.Sin(rot);
            return Frame(pos, new gPoint(pos.x + c * w, pos.y + n * w), new gPoint(pos.x - n * h, pos.y + c * h));
        }

        internal static bool Inside(IList<gPoint> poly, gPoint p)
        {
            bool r = false;
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
                if ((poly[i].y > p.y) != (poly[j].y > p.y) &&
                    p.x < (poly[j].x - poly[i].x) * (p.y - poly[i].y) / (poly[j].y - poly[i].y) + poly[i].x)
                    r = !r;
            return r;
        }

        /// <summary>The point of segment a-b closest to p.</summary>
        internal static gPoint Closest(gPoint a, gPoint b, gPoint p, bool clamp)
        {
            double dx = b.x - a.x, dy = b.y - a.y, l = dx * dx + dy * dy;
            double t = l == 0 ? 0 : ((p.x - a.x) * dx + (p.y - a.y) * dy) / l;
            if (clamp)
                t = Math.Max(0, Math.Min(1, t));
            return new gPoint(a.x + t * dx, a.y + t * dy, a.z + t * (b.z - a.z));
        }
    }
}
