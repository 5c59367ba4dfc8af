// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Xml.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdFigures
{
    /// <summary>An aligned dimension between two points, its line passing through LinePosition.</summary>
    public class vdDimension : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        internal vdDimension()
        {
        }

        /// <summary>A dimension of the document from p1 to p2 with its line through linePosition.</summary>
        public vdDimension(vdDocument doc, gPoint p1, gPoint p2, gPoint linePosition)
        {
            SetUnRegisterDocument(doc);
            setDocumentDefaults();
            DefPoint1 = new gPoint(p1);
            DefPoint2 = new gPoint(p2);
            LinePosition = new gPoint(linePosition);
        }

        /// <summary>The dimension style.</summary>
        public vdDimstyle Style { get; set; }
        /// <summary>First measured point.</summary>
        public gPoint DefPoint1 { get; set; } = new gPoint(0, 0, 0);
        /// <summary>Second measured point.</summary>
        public gPoint DefPoint2 { get; set; } = new gPoint(0, 0, 0);
        /// <summary>A point the dimension line passes through.</summary>
        public gPoint LinePosition { get; set; } = new gPoint(0, 0, 0);
        /// <summary>Text shown; null or empty shows the measured length.</summary>
        public string Text { get; set; }

        internal override void OnDefaults()
        {
            Style = Document == null ? null : Document.DefaultDimstyle;
        }

        internal override void Transform(Matrix m)
        {
            DefPoint1 = m.Apply(DefPoint1);
            DefPoint2 = m.Apply(DefPoint2);
            LinePosition = m.Apply(LinePosition);
        }

        /// <summary>
        /// This stub draws every dimension the same way and ignores Style: ticks at both ends, text
        /// height of one twentieth of the length, and the length rounded to two decimals. The
        /// VectorDraw class takes these from its dimension style.
        /// </summary>
        internal override void Emit(Matrix m, Color c, Sink s)
        {
            gPoint p1 = m.Apply(DefPoint1), p2 = m.Apply(DefPoint2), lp = m.Apply(LinePosition);
            double len = p1.Distance2D(p2);
            double dx = len == 0 ? 1 : (p2.x - p1.x) / len, dy = len == 0 ? 0 : (p2.y - p1.y) / len;
            double off = (lp.x - p1.x) * -dy + (lp.y - p1.y) * dx, h = Math.Max(len / 20, 1e-6), o = off < 0 ? -h / 2 : h / 2;
            gPoint a = new gPoint(p1.x - dy * off, p1.y + dx * off), b = new gPoint(p2.x - dy * off, p2.y + dx * off);
            s.Poly(new[] { p1, new gPoint(a.x - dy * o, a.y + dx * o) }, false, c);
            s.Poly(new[] { p2, new gPoint(b.x - dy * o, b.y + dx * o) }, false, c);
            s.Poly(new[] { a, b }, false, c);
            foreach (gPoint t in new[] { a, b })
                s.Poly(new[] { new gPoint(t.x - (dx - dy) * h / 4, t.y - (dy + dx) * h / 4), new gPoint(t.x + (dx - dy) * h / 4, t.y + (dy + dx) * h / 4) }, false, c);
            string txt = string.IsNullOrEmpty(Text) ? Math.Round(DefPoint1.Distance2D(DefPoint2), 2).ToString(CultureInfo.InvariantCulture) : Text;
            double r = Math.Atan2(dy, dx), w = 0.6 * h * txt.Length;
            if (dx < -1e-9 || (Math.Abs(dx) <= 1e-9 && dy < 0))
            {
                r += Math.PI;
                dx = -dx;
                dy = -dy;
            }
            gPoint mid = new gPoint((a.x + b.x) / 2 - dx * w / 2 - dy * h * 0.2, (a.y + b.y) / 2 - dy * w / 2 + dx * h * 0.2);
            s.Text(txt, mid, h, r, c);
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            e.SetAttributeValue("P1", Xs.P(DefPoint1));
            e.SetAttributeValue("P2", Xs.P(DefPoint2));
            e.SetAttributeValue("L", Xs.P(LinePosition));
            if (!string.IsNullOrEmpty(Text))
                e.SetAttributeValue("Text", Text);
            if (Style != null)
                e.SetAttributeValue("Style", Style.Name);
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            DefPoint1 = Xs.P(e, "P1");
            DefPoint2 = Xs.P(e, "P2");
            LinePosition = Xs.P(e, "L");
            Text = (string)e.Attribute("Text");
            // In this stub, any style name that is read gives the document's default style. The
            // VectorDraw class keeps the dimension style of that name.
            if (e.Attribute("Style") != null)
                Style = c.Doc.DefaultDimstyle;
        }
    }
}
