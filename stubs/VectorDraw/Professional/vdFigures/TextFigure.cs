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
    public class TextFigure : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        /// <summary>The text shown.</summary>
        public string Text = "";
        internal string Tag;
        /// <summary>Start of the base line.</summary>
        public gPoint Position = new gPoint(0, 0, 0);
        /// <summary>Height of the letters.</summary>
        public double Height = 1;
        /// <summary>Angle of the base line, in radians.</summary>
        public double Rotation;
        /// <summary>Width of the letters relative to their usual width.</summary>
        public double WidthFactor = 1;

        internal override void Transform(Matrix m)
        {
            double w = Height;
            m.TransformFrame(ref Position, ref w, ref Height, ref Rotation);
            Unmirror(Text, ref Position, Height, ref Rotation);
            Height = Math.Abs(Height);
        }

        /// <summary>In a mirrored frame (negative height) the text is read from the other end of its box, so it stays readable.</summary>
        private void Unmirror(string text, ref gPoint p, double h, ref double r)
        {
            if (h >= 0)
                return;
            double l = -0.6 * h * WidthFactor * Math.Max(1, (text ?? "").Length);
            p = new gPoint(p.x + Math.Cos(r) * l, p.y + Math.Sin(r) * l, p.z);
            r = Globals.NormalizeAngle(r + Math.PI);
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
            Unmirror(text, ref p, h, ref r);
            s.Node(p, OsnapMode.INS);
            s.Text(text, p, Math.Abs(h), r, c, WidthFactor);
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
            e.SetAttributeValue("Wf", Xs.N(WidthFactor));
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            Text = (string)e.Attribute("Text") ?? "";
            Tag = (string)e.Attribute("Tag");
            Position = Xs.P(e, "P");
            Height = Xs.D(e, "Ht", 1);
            Rotation = Xs.D(e, "R");
            WidthFactor = Xs.D(e, "Wf", 1);
        }
    }
}
