using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Graphics;
using UglyToad.PdfPig.Graphics.Colors;
using UglyToad.PdfPig.Util;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace PdfToVector
{
    /// <summary>Builds the figures of a document from the paths and letters of a PDF page.</summary>
    public class PdfOperatorsInterpreter
    {
        private const int m_ProgressStep = 500;
        private readonly vdDocument m_Doc;
        private readonly PdfPage m_Page;
        private readonly Queue<List<gPoint>> m_Previous = new Queue<List<gPoint>>();
        private int m_Count;

        /// <summary>An interpreter adding the page's figures to the Model of doc.</summary>
        public PdfOperatorsInterpreter(vdDocument doc, PdfPage page)
        {
            m_Doc = doc;
            m_Page = page;
        }

        /// <summary>Factor applied to the height of texts.</summary>
        public double TextHeightFactor { get; set; }
        /// <summary>Factor applied to the width of texts.</summary>
        public double TextWidthFactor { get; set; }
        /// <summary>How many of the figures added last a new one is compared with to skip duplicates (0: none).</summary>
        public int CheckWithPreviousNo { get; set; }
        /// <summary>Vertices closer than this to the previous one are joined to it.</summary>
        public double Pln2PointDist { get; set; }
        /// <summary>Whether figures reduced to a single point are left out.</summary>
        public bool IgnorePoints { get; set; }
        /// <summary>Whether white figures are converted too.</summary>
        public bool ConvertWhiteElements { get; set; }
        /// <summary>Most figures allowed (0: no limit).</summary>
        public int MaxEntitiesNo { get; set; }

        /// <summary>
        /// Adds a polyline (a line for two vertices, a one-vertex polyline for a point) for each outline of the page's
        /// stroked or filled paths and a text for each word of its letters, in PDF points; cb gets progress text and
        /// stops the build by returning Cancelled.
        /// </summary>
        public BuildResult BuildDrawing(PdfToVectorBuildCallback cb)
        {
            List<PdfPath> paths = m_Page.Paths;
            m_Previous.Clear();
            m_Count = 0;
            for (int i = 0; i < paths.Count; i++)
            {
                if (i % m_ProgressStep == 0 && cb != null &&
                    cb(string.Format("Page {0}: {1}/{2} paths, {3} figures", m_Page.Number, i, paths.Count, m_Count)) == BuildResult.Cancelled)
                    return BuildResult.Cancelled;
                PdfPath path = paths[i];
                if (path.IsClipping || (!path.IsStroked && !path.IsFilled))
                    continue;
                Color c = ToColor(path.IsStroked ? path.StrokeColor : path.FillColor);
                if (IsSkipped(c))
                    continue;
                foreach (PdfSubpath sp in path)
                    if (!AddSubpath(sp, c))
                        return BuildResult.MaxEntitiesExceeded;
            }
            foreach (Word w in DefaultWordExtractor.Instance.GetWords(m_Page.Letters))
                if (!AddText(w))
                    return BuildResult.MaxEntitiesExceeded;
            return BuildResult.OK;
        }

        /// <summary>Progress report of <see cref="BuildDrawing"/>; returning Cancelled stops it.</summary>
        public delegate BuildResult PdfToVectorBuildCallback(string msg);

        private bool AddSubpath(PdfSubpath sp, Color c)
        {
            List<gPoint> pts = new List<gPoint>();
            foreach (PdfSubpath.IPathCommand cmd in sp.Commands)
            {
                if (cmd is PdfSubpath.Move)
                {
                    if (!Add(pts, false, c))
                        return false;
                    pts = new List<gPoint>();
                    Append(pts, ((PdfSubpath.Move)cmd).Location);
                }
                else if (cmd is PdfSubpath.Close)
                {
                    if (!Add(pts, true, c))
                        return false;
                    pts = new List<gPoint>();
                }
                else
                {
                    IEnumerable<PdfSubpath.Line> lines = cmd is PdfSubpath.BezierCurve ? ((PdfSubpath.BezierCurve)cmd).ToLines(8)
                        : cmd is PdfSubpath.Line ? new[] { (PdfSubpath.Line)cmd } : Enumerable.Empty<PdfSubpath.Line>();
                    foreach (PdfSubpath.Line l in lines)
                    {
                        if (pts.Count == 0)
                            Append(pts, l.From);
                        Append(pts, l.To);
                    }
                }
            }
            return Add(pts, false, c);
        }

        /// <summary>
        /// Adds the word as a text on the base line of its letters, its height the letters' size times TextHeightFactor
        /// and its width factor TextWidthFactor; false once more than MaxEntitiesNo figures were added.
        /// </summary>
        private bool AddText(Word w)
        {
            Letter first = w.Letters[0], last = w.Letters[w.Letters.Count - 1];
            Color c = ToColor(first.Color);
            if (IsSkipped(c))
                return true;
            TextFigure t = new TextFigure();
            t.SetUnRegisterDocument(m_Doc);
            t.setDocumentDefaults();
            t.Text = w.Text;
            t.Position = new gPoint(first.StartBaseLine.X, first.StartBaseLine.Y, 0);
            t.Height = first.PointSize * TextHeightFactor;
            t.WidthFactor = TextWidthFactor;
            t.Rotation = Math.Atan2(last.EndBaseLine.Y - first.StartBaseLine.Y, last.EndBaseLine.X - first.StartBaseLine.X);
            return AddFigure(t, c);
        }

        /// <summary>Whether a figure of colour c is left out (white ones unless ConvertWhiteElements).</summary>
        private bool IsSkipped(Color c)
        {
            return !ConvertWhiteElements && c.R > 250 && c.G > 250 && c.B > 250;
        }

        private void Append(List<gPoint> pts, PdfPoint p)
        {
            gPoint g = new gPoint(p.X, p.Y, 0);
            if (pts.Count == 0 || Dist(pts[pts.Count - 1], g) >= Pln2PointDist)
                pts.Add(g);
        }

        /// <summary>Adds the figure unless skipped; false once more than MaxEntitiesNo figures were added.</summary>
        private bool Add(List<gPoint> pts, bool closed, Color c)
        {
            if (closed && pts.Count > 2 && Dist(pts[0], pts[pts.Count - 1]) < Math.Max(Pln2PointDist, 1e-9))
                pts.RemoveAt(pts.Count - 1);
            closed = closed && pts.Count > 2;
            if (pts.Count == 0 || (pts.Count == 1 && IgnorePoints) || IsDuplicate(pts))
                return true;
            vdFigure f;
            if (pts.Count == 2 && !closed)
                f = new vdLine(m_Doc, pts[0], pts[1]);
            else
            {
                vdPolyline pl = new vdPolyline();
                pl.SetUnRegisterDocument(m_Doc);
                pl.setDocumentDefaults();
                pl.Vertexes.AddRange(pts);
                pl.Closed = closed;
                f = pl;
            }
            return AddFigure(f, c);
        }

        /// <summary>Adds f in colour c to the Model; false once more than MaxEntitiesNo figures were added.</summary>
        private bool AddFigure(vdFigure f, Color c)
        {
            f.PenColor = new vdColor(c);
            m_Doc.Model.Entities.AddItem(f);
            m_Count++;
            return MaxEntitiesNo <= 0 || m_Count <= MaxEntitiesNo;
        }

        /// <summary>Whether pts matches (in either direction) one of the last CheckWithPreviousNo figures; remembers it if not.</summary>
        private bool IsDuplicate(List<gPoint> pts)
        {
            if (CheckWithPreviousNo <= 0)
                return false;
            double tol = Math.Max(Pln2PointDist, 1e-6);
            foreach (List<gPoint> prev in m_Previous)
            {
                if (prev.Count != pts.Count)
                    continue;
                bool same = true, reversed = true;
                for (int i = 0; i < pts.Count && (same || reversed); i++)
                {
                    same = same && Dist(prev[i], pts[i]) < tol;
                    reversed = reversed && Dist(prev[pts.Count - 1 - i], pts[i]) < tol;
                }
                if (same || reversed)
                    return true;
            }
            m_Previous.Enqueue(pts);
            while (m_Previous.Count > CheckWithPreviousNo)
                m_Previous.Dequeue();
            return false;
        }

        private static double Dist(gPoint a, gPoint b)
        {
            return Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        }

        private static Color ToColor(IColor c)
        {
            if (c == null)
                return Color.Black;
            var v = c.ToRGBValues();
            Func<double, int> b = x => (int)Math.Round(Math.Min(1, Math.Max(0, x)) * 255);
            return Color.FromArgb(b(v.r), b(v.g), b(v.b));
        }
    }
}
