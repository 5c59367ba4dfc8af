// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>A named, handled object of a document, with extended properties.</summary>
    public class vdPrimary : VectorDraw.Professional.vdObjects.vdBaseObject
    {
        private readonly Dictionary<string, string> m_XProperties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Marked as erased; removed for good by vdDocument.ClearEraseItems.</summary>
        public bool Deleted { get; set; }
        /// <summary>Name (layers, blocks, layouts, image definitions).</summary>
        public string Name { get; set; }
        /// <summary>Handle, unique within the document and kept in its file.</summary>
        public ulong HandleId { get; internal set; }
        /// <summary>Extended properties (name to value), saved with the document.</summary>
        public Dictionary<string, string> XProperties { get { return m_XProperties; } }

        internal virtual void WriteXml(XElement e)
        {
            e.SetAttributeValue("H", HandleId);
            if (Name != null)
                e.SetAttributeValue("Name", Name);
            foreach (KeyValuePair<string, string> p in m_XProperties)
                e.Add(new XElement("X", new XAttribute("k", p.Key), new XAttribute("v", p.Value ?? "")));
        }

        internal virtual void ReadXml(XElement e, XmlCtx c)
        {
            HandleId = (ulong)Xs.D(e, "H");
            Name = (string)e.Attribute("Name");
            foreach (XElement x in e.Elements("X"))
                m_XProperties[(string)x.Attribute("k")] = (string)x.Attribute("v");
        }
    }
}
