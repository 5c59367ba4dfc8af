// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Drawing;
using System.Xml.Linq;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdFigures
{
    /// <summary>A single line of text; with a Tag it is an attribute definition of a block.</summary>
    internal class TextFigure : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        internal string Text = "";
        internal string Tag;
        internal gPoint Position = new gPoint(0, 0, 0);
        internal double Height = 1;
        internal double Rotation;

        internal override void Transform(Matrix m)
        {
            double w = Height;
            m.TransformFrame(ref Position, ref w, ref Height, ref Rotation);
            Height = Math.Abs(Height);
        }

        internal override void Emit(Matrix m, Color c, Sink s)
        {
            EmitText(Text, m, c, s);
        }

        internal void EmitText(string text, Matrix m, Color c, Sink s)
        {
            gPoint p = Position;
            double w = Height, h = Height, r = Rotation;
            m.TransformFrame(ref p, ref w, ref h, ref r);
            s.Node(p, OsnapMode.INS);
            s.Text(text, p, Math.Abs(h), r, c);
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            e.SetAttributeValue("Text", Text);
            if (Tag != null)
                e.SetAttributeValue("Tag", Tag);
            e.SetAttributeValue("P", Xs.P(Position));
            e.SetAttributeValue("Ht", Xs.N(Height));
            e.SetAttributeValue("R", Xs.N(Rotation));
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            Text = (string)e.Attribute("Text") ?? "";
            Tag = (string)e.Attribute("Tag");
            Position = Xs.P(e, "P");
            Height = Xs.D(e, "Ht", 1);
            Rotation = Xs.D(e, "R");
        }
    }
}
