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
        /// file's Model figures into the block (they are kept in the document, the file need not stay).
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
                Entities.RemoveAll();
                XmlCtx c = new XmlCtx(Document, x);
                foreach (vdFigure f in x.Model.Entities.Items)
                    Entities.AddItem(c.Clone(f));
                XRefDocument = x;
            }
        }

        internal vdDocument XRefDocument { get; private set; }

        internal void SetXRefPath(string path)
        {
            m_XRefPath = path;
        }

        internal override void WriteXml(XElement e)
        {
            base.WriteXml(e);
            if (m_XRefPath != null)
                e.SetAttributeValue("XRef", m_XRefPath);
        }

        internal override void ReadXml(XElement e, XmlCtx c)
        {
            base.ReadXml(e, c);
            m_XRefPath = (string)e.Attribute("XRef");
        }
    }
}
