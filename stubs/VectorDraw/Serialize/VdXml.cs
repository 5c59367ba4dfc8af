// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Serialize
{
    /// <summary>
    /// The stand-in's own drawing format: one XML element per layer, image definition, block and layout, figures
    /// inside blocks and layouts, references by name, images as base64.
    /// </summary>
    internal static class VdXml
    {
        private static readonly Dictionary<Type, string> s_Names = new Dictionary<Type, string>
        {
            { typeof(vdLine), "Line" }, { typeof(vdPolyline), "Polyline" }, { typeof(vdRect), "Rect" },
            { typeof(vdImage), "Image" }, { typeof(vdInsert), "Insert" }, { typeof(vdDimension), "Dimension" },
            { typeof(TextFigure), "Text" },
        };

        internal static XElement WriteFigure(vdFigure f)
        {
            string n;
            if (f.Deleted || !s_Names.TryGetValue(f.GetType(), out n))
                return null;
            XElement e = new XElement(n);
            f.WriteXml(e);
            return e;
        }

        internal static vdFigure ReadFigure(XElement e, XmlCtx c)
        {
            vdFigure f;
            switch (e.Name.LocalName)
            {
                case "Line": f = new vdLine(); break;
                case "Polyline": f = new vdPolyline(); break;
                case "Rect": f = new vdRect(); break;
                case "Image": f = new vdImage(); break;
                case "Insert": f = new vdInsert(); break;
                case "Dimension": f = new vdDimension(); break;
                case "Text": f = new TextFigure(); break;
                default: return null;
            }
            f.SetUnRegisterDocument(c.Doc);
            f.ReadXml(e, c);
            return f;
        }

        internal static XElement Write(vdDocument d)
        {
            XElement r = new XElement("vdml", new XAttribute("Version", 1),
                new XAttribute("Background", d.Palette.Background.ToArgb().ToString("X8")),
                new XAttribute("ActiveLayout", d.ActiveLayOut.Name ?? ""),
                new XAttribute("ActiveLayer", d.ActiveLayer == null ? "" : d.ActiveLayer.Name));
            foreach (vdLayer l in d.Layers)
                Add(r, "Layer", l);
            foreach (vdImageDef i in d.Images.Items)
                Add(r, "ImageDef", i);
            foreach (vdBlock b in d.Blocks)
                Add(r, "Block", b);
            Add(r, "Layout", d.Model);
            foreach (vdLayout l in d.LayOuts)
                Add(r, "Layout", l);
            return r;
        }

        private static void Add(XElement r, string name, vdPrimary p)
        {
            if (p.Deleted)
                return;
            XElement e = new XElement(name);
            p.WriteXml(e);
            vdEntities ents = p is vdBlock ? (((vdBlock)p).XRefDocument == null ? ((vdBlock)p).Entities : null) : p is vdLayout ? ((vdLayout)p).Entities : null;
            if (ents != null)
                foreach (vdFigure f in ents)
                    e.Add(WriteFigure(f));
            r.Add(e);
        }

        /// <summary>Fills an empty document from the root element; false when it is not this format.</summary>
        internal static bool Read(vdDocument d, XElement r)
        {
            if (r.Name.LocalName != "vdml")
                return false;
            XmlCtx c = new XmlCtx(d, null);
            d.BeginLoad();
            try
            {
                ReadAll(d, r, c);
            }
            finally
            {
                d.EndLoad();
            }
            return true;
        }

        private static void ReadAll(vdDocument d, XElement r, XmlCtx c)
        {
            d.Palette.Background = Color.FromArgb(int.Parse((string)r.Attribute("Background") ?? "FFFFFFFF", System.Globalization.NumberStyles.HexNumber));
            foreach (XElement e in r.Elements("Layer"))
            {
                vdLayer l = d.Layers.Add((string)e.Attribute("Name"));
                l.ReadXml(e, c);
            }
            foreach (XElement e in r.Elements("ImageDef"))
            {
                vdImageDef i = d.Images.Add((string)e.Attribute("Name"));
                i.ReadXml(e, c);
            }
            List<vdBlock> blocks = new List<vdBlock>();
            foreach (XElement e in r.Elements("Block"))
            {
                vdBlock b = d.Blocks.Add((string)e.Attribute("Name"));
                b.ReadXml(e, c);
                blocks.Add(b);
            }
            int i2 = 0;
            foreach (XElement e in r.Elements("Block"))
                ReadEntities(e, blocks[i2++].Entities, c);
            foreach (XElement e in r.Elements("Layout"))
            {
                string n = (string)e.Attribute("Name");
                vdLayout l = string.Equals(n, "Model", StringComparison.OrdinalIgnoreCase) ? d.Model : d.LayOuts.Add(n);
                l.ReadXml(e, c);
                ReadEntities(e, l.Entities, c);
            }
            d.ActiveLayOut = d.LayOuts.FindName((string)r.Attribute("ActiveLayout")) ?? d.Model;
            d.ActiveLayer = d.Layers.FindName((string)r.Attribute("ActiveLayer")) ?? d.Layers[0];
        }

        private static void ReadEntities(XElement e, vdEntities ents, XmlCtx c)
        {
            foreach (XElement x in e.Elements())
            {
                vdFigure f = x.Name.LocalName == "X" ? null : ReadFigure(x, c);
                if (f != null)
                    ents.AddItem(f);
            }
        }
    }
}
