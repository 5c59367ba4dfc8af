// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Render
{
    /// <summary>Paints the primitives with GDI+ for a view (center, scale) of the world.</summary>
    internal class DrawSink : Sink, IDisposable
    {
        private readonly Graphics m_G;
        private readonly double m_Cx;
        private readonly double m_Cy;
        private readonly double m_Scale;
        private readonly float m_W2;
        private readonly float m_H2;
        private readonly Color m_Bg;
        private readonly Dictionary<int, Pen> m_Pens = new Dictionary<int, Pen>();
        internal DashStyle Dash = DashStyle.Solid;
        internal Color? Force;

        internal DrawSink(Graphics g, gPoint center, double scale, Size size, Color bg)
        {
            m_G = g;
            m_Cx = center.x;
            m_Cy = center.y;
            m_Scale = scale;
            m_W2 = size.Width / 2f;
            m_H2 = size.Height / 2f;
            m_Bg = bg;
        }

        internal PointF S(gPoint p)
        {
            return new PointF(Clamp(((p.x - m_Cx) * m_Scale) + m_W2), Clamp(m_H2 - ((p.y - m_Cy) * m_Scale)));
        }

        /// <summary>A colour equal to the background is shown in black or white, whichever contrasts.</summary>
        internal Color Fix(Color c)
        {
            if (Math.Abs(c.R - m_Bg.R) + Math.Abs(c.G - m_Bg.G) + Math.Abs(c.B - m_Bg.B) < 24)
                return m_Bg.GetBrightness() > 0.5 ? Color.Black : Color.White;
            return c;
        }

        internal override void Poly(IList<gPoint> pts, bool closed, Color c)
        {
            if (pts.Count == 0)
                return;
            PointF[] p = new PointF[pts.Count];
            for (int i = 0; i < p.Length; i++)
                p[i] = S(pts[i]);
            Pen pen = GetPen(Force ?? c);
            if (p.Length == 1)
                m_G.DrawRectangle(pen, p[0].X, p[0].Y, 1, 1);
            else if (closed && p.Length > 2)
                m_G.DrawPolygon(pen, p);
            else
                m_G.DrawLines(pen, p);
        }

        internal override void Text(string s, gPoint pos, double h, double rot, Color c, double wf = 1)
        {
            float size = (float)(h * m_Scale);
            if (Force != null)
                base.Text(s, pos, h, rot, c, wf);
            if (Force != null || size < 1 || size > 5000 || wf <= 0 || string.IsNullOrEmpty(s))
                return;
            GraphicsState st = m_G.Save();
            PointF o = S(pos);
            m_G.TranslateTransform(o.X, o.Y);
            m_G.RotateTransform((float)(-rot * 180 / Math.PI));
            m_G.ScaleTransform((float)wf, 1);
            m_G.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath p = new GraphicsPath())
            using (Brush b = new SolidBrush(Fix(c)))
            {
                p.AddString(s, FontFamily.GenericSansSerif, 0, size, new PointF(-size * 0.1f, -size * 1.2f), StringFormat.GenericDefault);
                m_G.FillPath(b, p);
            }
            m_G.Restore(st);
        }

        internal override void Picture(vdImageDef def, gPoint p0, gPoint px, gPoint py, Color c)
        {
            Image img = def == null || def.Image == null ? null : def.Image.Image;
            gPoint[] f = Frame(p0, px, py);
            if (img == null || Force != null)
            {
                Poly(f, true, c);
                return;
            }
            m_G.InterpolationMode = def.InterpolationMode is InterpolationMode ? (InterpolationMode)def.InterpolationMode : InterpolationMode.Bilinear;
            try
            {
                m_G.DrawImage(img, new[] { S(f[3]), S(f[2]), S(f[0]) });
            }
            catch (Exception)
            {
                Poly(f, true, c);
            }
        }

        private Pen GetPen(Color c)
        {
            c = Fix(c);
            Pen p;
            if (!m_Pens.TryGetValue(c.ToArgb(), out p))
                m_Pens[c.ToArgb()] = p = new Pen(c) { DashStyle = Dash };
            return p;
        }

        private static float Clamp(double v)
        {
            return (float)Math.Max(-4e6, Math.Min(4e6, v));
        }

        public void Dispose()
        {
            foreach (Pen p in m_Pens.Values)
                p.Dispose();
        }
    }
}
