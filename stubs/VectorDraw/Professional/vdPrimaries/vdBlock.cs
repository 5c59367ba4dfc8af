// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.IO;
using System.Xml.Linq;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>A block definition: figures placed in the drawing through inserts.</summary>
    public class vdBlock : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        private string m_XRefPath;

        /// <summary>An empty block.</summary>
        public vdBlock()
        {
            Entities = new vdEntities { Owner = this };
        }

        /// <summary>The figures of the block.</summary>
        public vdEntities Entities { get; private set; }

        /// <summary>
        /// The file the block is an external reference to. Setting it to an existing drawing file loads that
        /// drawing as the block's external-reference document: its Model figures, on its own layers, are the
        /// block's figures (kept in the document, the file need not stay).
        /// </summary>
        public string ExternalReferencePath
        {
            get { return m_XRefPath; }
            set
            {
                m_XRefPath = value;
                string path = value == null ? null : vdDocument.LocalPath(value);
                if (Document == null || path == null || !File.Exists(path))
                    return;
                vdDocument x = new vdDocument();
                x.Open(path);
                SetXRef(VdXml.Write(x), value);
            }
        }

        /// <summary>The drawing an external-reference block shows, or null.</summary>
        internal vdDocument XRefDocument { get; private set; }

        /// <summary>Makes the block an external reference to a drawing read from its XML (named fileName).</summary>
        internal void SetXRef(XElement vdml, string fileName)
        {
            XRefDocument = new vdDocument();
            VdXml.Read(XRefDocument, vdml);
            XRefDocument.FileName = fileName == null ? "" : vdDocument.LocalPath(fileName);
            Entities = XRefDocument.Model.Entities;
        }

        internal void SetXRefPath(string path)
        {
            m_XRefPath = path;
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            if (m_XRefPath != null)
                e.SetAttributeValue("XRef", m_XRefPath);
            if (XRefDocument != null)
                e.Add(VdXml.Write(XRefDocument));
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            m_XRefPath = (string)e.Attribute("XRef");
            if (e.Element("vdml") != null)
                SetXRef(e.Element("vdml"), m_XRefPath);
        }
    }
}
