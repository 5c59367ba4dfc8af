// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Graphics;
using UglyToad.PdfPig.Graphics.Colors;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace vdxFcnv
{
    /// <summary>Converters into drawings.</summary>
    public class ConversionUtilities
    {
        /// <summary>
        /// Replaces the document's contents by the vector content of a PDF page (0-based index, read with PdfPig):
        /// each path outline as a polyline (curves as short segments), each word as a text, in PDF points.
        /// </summary>
        public static void openpdf(vdDocument doc, string file, int pageIndex)
        {
            using (PdfDocument pdf = PdfDocument.Open(vdDocument.LocalPath(file)))
            {
                Page page = pdf.GetPage(pageIndex + 1);
                doc.ClearAll();
                foreach (PdfPath path in page.Paths)
                {
                    if (path.IsClipping || (!path.IsStroked && !path.IsFilled))
                        continue;
                    Color c = ToColor(path.IsStroked ? path.StrokeColor : path.FillColor);
                    foreach (PdfSubpath sp in path)
                    {
                        vdPolyline pl = null;
                        foreach (PdfSubpath.IPathCommand cmd in sp.Commands)
                        {
                            IEnumerable<PdfSubpath.Line> lines = cmd is PdfSubpath.Line ? new[] { (PdfSubpath.Line)cmd }
                                : cmd is PdfSubpath.CubicBezierCurve ? ((PdfSubpath.CubicBezierCurve)cmd).ToLines(8)
                                : cmd is PdfSubpath.QuadraticBezierCurve ? ((PdfSubpath.QuadraticBezierCurve)cmd).ToLines(8) : null;
                            if (cmd is PdfSubpath.Move)
                                pl = Add(doc, c, ((PdfSubpath.Move)cmd).Location);
                            foreach (PdfSubpath.Line l in lines ?? Enumerable.Empty<PdfSubpath.Line>())
                            {
                                pl = pl ?? Add(doc, c, l.From);
                                pl.Vertexes.Add(new gPoint(l.To.X, l.To.Y, 0));
                            }
                            if (cmd is PdfSubpath.Close && pl != null)
                                pl.Closed = true;
                        }
                    }
                }
                foreach (Word w in page.GetWords())
                {
                    Letter f = w.Letters[0], l = w.Letters[w.Letters.Count - 1];
                    TextFigure t = new TextFigure
                    {
                        Text = w.Text,
                        Position = new gPoint(f.StartBaseLine.X, f.StartBaseLine.Y, 0),
                        Height = f.PointSize,
                        Rotation = Math.Atan2(l.EndBaseLine.Y - f.StartBaseLine.Y, l.EndBaseLine.X - f.StartBaseLine.X),
                    };
                    t.SetUnRegisterDocument(doc);
                    t.setDocumentDefaults();
                    t.PenColor = new vdColor(ToColor(f.Color));
                    doc.Model.Entities.AddItem(t);
                }
                doc.Model.Entities.Items.RemoveAll(x => x is vdPolyline && ((vdPolyline)x).Vertexes.Count < 2);
                doc.FileName = file;
            }
        }

        private static vdPolyline Add(vdDocument doc, Color c, PdfPoint p)
        {
            vdPolyline pl = new vdPolyline();
            pl.SetUnRegisterDocument(doc);
            pl.setDocumentDefaults();
            pl.PenColor = new vdColor(c);
            pl.Vertexes.Add(new gPoint(p.X, p.Y, 0));
            doc.Model.Entities.AddItem(pl);
            return pl;
        }

        private static Color ToColor(IColor c)
        {
            if (c == null)
                return Color.Black;
            var v = c.ToRGBValues();
            return Color.FromArgb((int)(v.r * 255), (int)(v.g * 255), (int)(v.b * 255));
        }
    }
}
