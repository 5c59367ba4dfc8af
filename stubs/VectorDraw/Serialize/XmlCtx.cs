// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Serialize
{
    /// <summary>
    /// Resolves the names a figure refers to (layer, block, image) in the target document while reading; when
    /// copying from another document, what the target lacks is copied from the source.
    /// </summary>
    internal class XmlCtx
    {
        internal readonly vdDocument Doc;
        private readonly vdDocument m_Source;

        internal XmlCtx(vdDocument doc, vdDocument source)
        {
            Doc = doc;
            m_Source = source;
        }

        internal vdLayer Layer(string name)
        {
            if (name == null)
                return null;
            vdLayer l = Doc.Layers.FindName(name);
            if (l != null)
                return l;
            vdLayer s = m_Source == null ? null : m_Source.Layers.FindName(name);
            l = Doc.Layers.Add(name);
            if (s != null)
            {
                l.PenColor = vdColor.FromXml(s.PenColor.ToXml());
                l.Frozen = s.Frozen;
                Copy(s, l);
            }
            return l;
        }

        internal vdBlock Block(string name)
        {
            vdBlock b = name == null ? null : Doc.Blocks.FindName(name);
            vdBlock s = b != null || m_Source == null ? null : m_Source.Blocks.FindName(name);
            if (s == null)
                return b;
            b = Doc.Blocks.Add(name);
            Copy(s, b);
            b.SetXRefPath(s.ExternalReferencePath);
            if (s.XRefDocument != null)
                b.SetXRef(VdXml.Write(s.XRefDocument), s.XRefDocument.FileName);
            else
                foreach (vdFigure f in s.Entities)
                    if (!f.Deleted)
                        b.Entities.AddItem(Clone(f));
            return b;
        }

        internal vdImageDef Image(string name)
        {
            vdImageDef d = name == null ? null : Doc.Images.FindName(name);
            vdImageDef s = d != null || m_Source == null ? null : m_Source.Images.FindName(name);
            if (s == null)
                return d;
            d = Doc.Images.Add(name);
            d.CopyFrom(s);
            return d;
        }

        /// <summary>A copy of the figure (from the source document) made for the target document.</summary>
        internal vdFigure Clone(vdFigure f)
        {
            System.Xml.Linq.XElement e = VdXml.WriteFigure(f);
            return e == null ? null : VdXml.ReadFigure(e, this);
        }

        private static void Copy(vdPrimary from, vdPrimary to)
        {
            foreach (KeyValuePair<string, string> p in from.XProperties)
                to.XProperties[p.Key] = p.Value;
        }
    }
}
