// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;
using System.Xml.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdFigures
{
    /// <summary>A rectangle given by a corner, width, height and rotation.</summary>
    public class vdRect : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        internal gPoint InsertionPoint = new gPoint(0, 0, 0);
        internal double Width;
        internal double Height;
        internal double Rotation;

        /// <summary>The closed polyline through the four corners.</summary>
        public vdPolyline AsPolyline()
        {
            vdPolyline p = new vdPolyline { Closed = true, Layer = Layer, PenColor = PenColor };
            p.SetUnRegisterDocument(Document);
            p.Vertexes.AddRange(Corners(new Matrix()));
            return p;
        }

        private gPoint[] Corners(Matrix m)
        {
            double c = Math.Cos(Rotation), n = Math.Sin(Rotation);
            gPoint p = InsertionPoint;
            return Sink.Frame(m.Apply(p), m.Apply(new gPoint(p.x + c * Width, p.y + n * Width, p.z)),
                m.Apply(new gPoint(p.x - n * Height, p.y + c * Height, p.z)));
        }

        internal override void Transform(Matrix m)
        {
            m.TransformFrame(ref InsertionPoint, ref Width, ref Height, ref Rotation);
        }

        internal override void Emit(Matrix m, Color c, Sink s)
        {
            s.Poly(Corners(m), true, c);
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            e.SetAttributeValue("P", Xs.P(InsertionPoint));
            e.SetAttributeValue("W", Xs.N(Width));
            e.SetAttributeValue("Ht", Xs.N(Height));
            e.SetAttributeValue("R", Xs.N(Rotation));
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            InsertionPoint = Xs.P(e, "P");
            Width = Xs.D(e, "W");
            Height = Xs.D(e, "Ht");
            Rotation = Xs.D(e, "R");
        }
    }
}
