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
    /// <summary>A raster image placed by its lower-left corner, width, height and rotation.</summary>
    public class vdImage : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        internal gPoint InsertionPoint = new gPoint(0, 0, 0);
        internal double Width;
        internal double Height;
        internal double Rotation;

        internal vdImage()
        {
        }

        /// <summary>An image of the document; a height of 0 follows the image's aspect ratio.</summary>
        public vdImage(vdDocument doc, vdImageDef def, gPoint insPt, double width, double height)
        {
            SetUnRegisterDocument(doc);
            setDocumentDefaults();
            ImageDefinition = def;
            InsertionPoint = new gPoint(insPt);
            Width = width;
            Height = height;
        }

        /// <summary>The image shown.</summary>
        public vdImageDef ImageDefinition { get; set; }

        private double RealHeight
        {
            get
            {
                Image i = ImageDefinition == null || ImageDefinition.Image == null ? null : ImageDefinition.Image.Image;
                return Height != 0 ? Height : i == null || i.Width == 0 ? Width : Width * i.Height / i.Width;
            }
        }

        internal override void Transform(Matrix m)
        {
            Height = RealHeight;
            m.TransformFrame(ref InsertionPoint, ref Width, ref Height, ref Rotation);
        }

        internal override void Emit(Matrix m, Color c, Sink s)
        {
            double h = RealHeight, cs = Math.Cos(Rotation), sn = Math.Sin(Rotation);
            gPoint p = InsertionPoint;
            s.Node(m.Apply(p), OsnapMode.INS);
            s.Picture(ImageDefinition, m.Apply(p), m.Apply(new gPoint(p.x + cs * Width, p.y + sn * Width, p.z)),
                m.Apply(new gPoint(p.x - sn * h, p.y + cs * h, p.z)), c);
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            if (ImageDefinition != null)
                e.SetAttributeValue("Def", ImageDefinition.Name);
            e.SetAttributeValue("P", Xs.P(InsertionPoint));
            e.SetAttributeValue("W", Xs.N(Width));
            e.SetAttributeValue("Ht", Xs.N(Height));
            e.SetAttributeValue("R", Xs.N(Rotation));
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            ImageDefinition = c.Image((string)e.Attribute("Def"));
            InsertionPoint = Xs.P(e, "P");
            Width = Xs.D(e, "W");
            Height = Xs.D(e, "Ht");
            Rotation = Xs.D(e, "R");
        }
    }
}
