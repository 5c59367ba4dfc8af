using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace exnLib
{
    /// <summary>
    /// Black and white settings of a sheet's layers (visibility and colour per layer).
    /// </summary>
    public class SheetFlags
    {
        private readonly Dictionary<string, alcLayer> m_Layers = new Dictionary<string, alcLayer>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Keeps the black and white visibility and colour of the layers.</summary>
        public void Save(List<alcLayer> layers)
        {
            foreach (alcLayer l in layers)
                m_Layers[Key(l.DocName, l.Descr)] = new alcLayer { Descr = l.Descr, DocName = l.DocName, Handle = l.Handle, ColorBW = l.ColorBW, VisibleBW = l.VisibleBW };
        }

        /// <summary>Gives the layers of the document (and its external references) their black and white colours.</summary>
        public void SetLayersColor(vdDocument doc)
        {
            foreach (vdLayer l in doc.Layers)
            {
                alcLayer s = Find(DocName(doc), l.Name);
                if (s != null)
                    l.PenColor = new vdColor(s.ColorBW);
            }
            foreach (vdDocument x in doc.ExternalReferences)
                SetLayersColor(x);
            doc.Redraw(true);
        }

        internal alcLayer Find(string docName, string layerName)
        {
            alcLayer l;
            return m_Layers.TryGetValue(Key(docName, layerName), out l) ? l : null;
        }

        internal static string DocName(vdDocument doc)
        {
            return Path.GetFileName(doc.FileName ?? "");
        }

        private static string Key(string docName, string layerName)
        {
            return (docName ?? "") + "|" + layerName;
        }
    }
}
