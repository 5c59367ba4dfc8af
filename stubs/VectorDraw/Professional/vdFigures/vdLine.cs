// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;
using System.Xml.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdFigures
{
    /// <summary>A straight line segment.</summary>
    public class vdLine : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        internal vdLine()
        {
        }

        /// <summary>A line of the document from p1 to p2, on the active layer.</summary>
        public vdLine(vdDocument doc, gPoint p1, gPoint p2)
        {
            SetUnRegisterDocument(doc);
            setDocumentDefaults();
            StartPoint = new gPoint(p1);
            EndPoint = new gPoint(p2);
        }

        /// <summary>First end.</summary>
        public gPoint StartPoint { get; set; } = new gPoint(0, 0, 0);
        /// <summary>Second end.</summary>
        public gPoint EndPoint { get; set; } = new gPoint(0, 0, 0);

        internal override void Transform(Matrix m)
        {
            StartPoint = m.Apply(StartPoint);
            EndPoint = m.Apply(EndPoint);
        }

        internal override void Emit(Matrix m, Color c, Sink s)
        {
            s.Poly(new[] { m.Apply(StartPoint), m.Apply(EndPoint) }, false, c);
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            e.SetAttributeValue("P1", Xs.P(StartPoint));
            e.SetAttributeValue("P2", Xs.P(EndPoint));
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            StartPoint = Xs.P(e, "P1");
            EndPoint = Xs.P(e, "P2");
        }
    }
}
