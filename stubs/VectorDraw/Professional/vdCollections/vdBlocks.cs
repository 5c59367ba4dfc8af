// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System.Collections.Generic;
using System.IO;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>The block definitions of a document.</summary>
    public class vdBlocks : vdNamedItems<vdBlock>
    {
        internal vdBlocks(vdDocument doc) : base(doc)
        {
        }

        /// <summary>
        /// A block named after the file, holding the file's Model figures. A .dwg/.dxf/.dwf name is read from the
        /// .vdml file of the same name beside it (those formats are not read). Null when there is no such file.
        /// </summary>
        public vdBlock AddFromFile(string file, bool b)
        {
            string path = vdDocument.LocalPath(file);
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext == ".dwg" || ext == ".dxf" || ext == ".dwf")
                path = Path.ChangeExtension(path, ".vdml");
            if (!File.Exists(path))
                return null;
            vdDocument src = new vdDocument();
            if (!src.Open(path))
                return null;
            vdBlock blk = Add(Path.GetFileNameWithoutExtension(path));
            blk.Entities.RemoveAll();
            XmlCtx c = new XmlCtx(m_Doc, src);
            foreach (vdFigure f in src.Model.Entities.Items)
                blk.Entities.AddItem(c.Clone(f));
            return blk;
        }

        /// <summary>Removes the block definitions no layout refers to, directly or through other blocks.</summary>
        public void Purge()
        {
            HashSet<vdBlock> used = new HashSet<vdBlock>();
            foreach (vdLayout l in m_Doc.AllLayouts())
                Mark(l.Entities, used);
            Items.RemoveAll(b => !used.Contains(b));
        }

        private static void Mark(vdEntities ents, HashSet<vdBlock> used)
        {
            foreach (vdFigure f in ents.Items)
            {
                vdBlock b = !f.Deleted && f is vdInsert ? ((vdInsert)f).Block : null;
                if (b != null && used.Add(b))
                    Mark(b.Entities, used);
            }
        }
    }
}
