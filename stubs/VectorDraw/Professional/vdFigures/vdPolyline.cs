// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdFigures
{
    /// <summary>A chain of straight segments, open or closed.</summary>
    public class vdPolyline : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        /// <summary>The vertices.</summary>
        public List<gPoint> Vertexes { get; } = new List<gPoint>();
        /// <summary>Whether the last vertex joins the first.</summary>
        public bool Closed { get; set; }

        /// <summary>The figures of the document's active layout lying wholly inside this (closed) polyline.</summary>
        public vdSelection GetFiguresEnclosed()
        {
            vdSelection sel = new vdSelection();
            sel.SetUnRegisterDocument(Document);
            if (Document == null || Vertexes.Count < 3)
                return sel;
            foreach (vdFigure f in Document.ActiveLayOut.Entities.Items)
            {
                EncloseSink s = new EncloseSink(Vertexes);
                f.Render(new Matrix(), Color.Black, s);
                if (s.Any && s.All)
                    sel.AddItem(f);
            }
            return sel;
        }

        internal override void Transform(Matrix m)
        {
            for (int i = 0; i < Vertexes.Count; i++)
                Vertexes[i] = m.Apply(Vertexes[i]);
        }

        internal override void Emit(Matrix m, Color c, Sink s)
        {
            s.Poly(Vertexes.Select(m.Apply).ToArray(), Closed, c);
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            e.SetAttributeValue("Closed", Closed ? "1" : "0");
            e.SetAttributeValue("V", string.Join(" ", Vertexes.Select(Xs.P)));
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            Closed = Xs.B(e, "Closed");
            foreach (string v in ((string)e.Attribute("V") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                Vertexes.Add(Xs.P(v));
        }
    }
}
