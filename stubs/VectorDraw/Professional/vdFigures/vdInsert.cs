// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdFigures
{
    /// <summary>A placement of a block: insertion point, scales, rotation (radians) and attribute values.</summary>
    public class vdInsert : VectorDraw.Professional.vdPrimaries.vdFigure
    {
        private readonly Dictionary<string, string> m_Attribs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private gPoint m_InsertionPoint = new gPoint(0, 0, 0);
        private double m_Xscale = 1;
        private double m_Yscale = 1;
        private double m_Rotation;

        /// <summary>An insert of no block at the origin, scale 1.</summary>
        public vdInsert()
        {
        }

        /// <summary>The block placed.</summary>
        public vdBlock Block { get; set; }
        /// <summary>X scale.</summary>
        public double Xscale { get { return m_Xscale; } set { m_Xscale = value; } }
        /// <summary>Y scale.</summary>
        public double Yscale { get { return m_Yscale; } set { m_Yscale = value; } }
        /// <summary>Z scale.</summary>
        public double Zscale { get; set; } = 1;
        /// <summary>Rotation about the insertion point, radians.</summary>
        public double Rotation { get { return m_Rotation; } set { m_Rotation = value; } }
        /// <summary>Where the block's origin is placed.</summary>
        public gPoint InsertionPoint { get { return m_InsertionPoint; } set { m_InsertionPoint = value; } }
        /// <summary>A clipping figure (kept, not applied when painting).</summary>
        public vdFigure ClipBoundary { get; set; }

        private Matrix Placement { get { return Matrix.Frame(m_InsertionPoint, m_Xscale, m_Yscale, Zscale, m_Rotation); } }

        /// <summary>
        /// Copies of the block's figures placed as this insert places them (attributes become texts, ByBlock
        /// colours take the insert's colour); the copies are in no list yet.
        /// </summary>
        public vdEntities Explode()
        {
            vdEntities r = new vdEntities();
            vdDocument doc = Document ?? (Block == null ? null : Block.Document);
            if (Block == null || doc == null)
                return r;
            XmlCtx c = new XmlCtx(doc, Block.XRefDocument ?? Block.Document ?? doc);
            foreach (vdFigure f in Block.Entities.Items)
            {
                TextFigure t = f as TextFigure;
                string v = null;
                if (f.Deleted || (t != null && t.Tag != null && !m_Attribs.TryGetValue(t.Tag, out v)))
                    continue;
                vdFigure x = c.Clone(f);
                if (x == null)
                    continue;
                if (x is TextFigure && t.Tag != null)
                {
                    ((TextFigure)x).Tag = null;
                    ((TextFigure)x).Text = v;
                }
                if (x.PenColor.ColorFlag == vdColor.ColorType.ByBlock)
                    x.PenColor = vdColor.FromXml(PenColor.ToXml());
                x.Transform(Placement);
                r.Items.Add(x);
            }
            return r;
        }

        /// <summary>Gives the insert the attributes its block defines, with their default values.</summary>
        public void CreateDefaultAttributes()
        {
            m_Attribs.Clear();
            if (Block != null)
                foreach (vdFigure f in Block.Entities.Items)
                    if (f is TextFigure && ((TextFigure)f).Tag != null)
                        m_Attribs[((TextFigure)f).Tag] = ((TextFigure)f).Text;
        }

        /// <summary>Sets the value shown for an attribute tag.</summary>
        public void AssignAttribute(string tag, string value)
        {
            m_Attribs[tag] = value ?? "";
        }

        /// <summary>Applies changed properties and attributes.</summary>
        public void UpdateEx()
        {
            Update();
        }

        internal override void Transform(Matrix m)
        {
            m.TransformFrame(ref m_InsertionPoint, ref m_Xscale, ref m_Yscale, ref m_Rotation);
            Zscale *= m.ZScale;
        }

        internal override void Emit(Matrix m, Color c, Sink s)
        {
            s.Node(m.Apply(m_InsertionPoint), OsnapMode.INS);
            if (Block == null)
                return;
            Matrix p = Placement.Then(m);
            foreach (vdFigure f in Block.Entities.Items)
            {
                TextFigure t = f as TextFigure;
                string v;
                if (t == null || t.Tag == null)
                    f.Render(p, c, s);
                else if (!t.Deleted && m_Attribs.TryGetValue(t.Tag, out v))
                    t.EmitText(v, p, t.ResolveColor(c), s);
            }
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            if (Block != null)
                e.SetAttributeValue("Block", Block.Name);
            e.SetAttributeValue("P", Xs.P(m_InsertionPoint));
            e.SetAttributeValue("Sx", Xs.N(m_Xscale));
            e.SetAttributeValue("Sy", Xs.N(m_Yscale));
            e.SetAttributeValue("Sz", Xs.N(Zscale));
            e.SetAttributeValue("R", Xs.N(m_Rotation));
            foreach (KeyValuePair<string, string> a in m_Attribs)
                e.Add(new XElement("A", new XAttribute("t", a.Key), new XAttribute("v", a.Value)));
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            Block = c.Block((string)e.Attribute("Block"));
            m_InsertionPoint = Xs.P(e, "P");
            m_Xscale = Xs.D(e, "Sx", 1);
            m_Yscale = Xs.D(e, "Sy", 1);
            Zscale = Xs.D(e, "Sz", 1);
            m_Rotation = Xs.D(e, "R");
            foreach (XElement a in e.Elements("A"))
                m_Attribs[(string)a.Attribute("t")] = (string)a.Attribute("v");
        }
    }
}
