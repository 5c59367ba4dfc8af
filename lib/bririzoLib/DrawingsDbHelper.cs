using System;
using System.Data;
using System.IO;
using System.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    /// <summary>
    /// Moves documents between vdDocument objects and drawing rows (DRNGDoc, DrngInDB, DRNGOriginalPath).
    /// </summary>
    public class DrawingsDbHelper
    {
        /// <summary>The row's stored document, or the document opened from its original path when none is stored.</summary>
        public vdDocument DocFromDataRow(DataRow row)
        {
            if (row["DRNGDoc"] is byte[] data)
            {
                vdDocument doc = new vdDocumentComponent().Document;
                using (var ms = new MemoryStream(data))
                    if (!doc.LoadFromStream(ms))
                        throw new InvalidDataException("The stored drawing document cannot be read.");
                return doc;
            }
            string path = row.Table.Columns.Contains("DRNGOriginalPath") ? row["DRNGOriginalPath"].ToString() : "";
            if (path == "")
                throw new InvalidDataException("The drawing has no stored document and no original file.");
            return bririzoLibExt.LoadDocument(null, path, 1, 200);
        }

        /// <summary>Stores the document in the row (which must already be in its table) and marks it as kept in the database.</summary>
        public void DocToDataRow(vdDocument doc, DataRow row, string s = "")
        {
            row["DRNGDoc"] = Bytes(doc);
            if (row.Table.Columns.Contains("DrngInDB"))
                row["DrngInDB"] = "1";
        }

        /// <summary>Whether the row stores the document as it now is.</summary>
        public bool IsDocOfRow(vdDocument doc, DataRow row)
        {
            return row["DRNGDoc"] is byte[] data && data.SequenceEqual(Bytes(doc));
        }

        private static byte[] Bytes(vdDocument doc)
        {
            using (var ms = new MemoryStream())
            {
                doc.SaveToStream(ms);
                return ms.ToArray();
            }
        }

        /// <summary>Moves every figure of the layer, in all layouts of its document, by the offset.</summary>
        public void MoveFigures(vdLayer layer, gPoint offset)
        {
            var m = new Matrix();
            m.TranslateMatrix(offset.x, offset.y, offset.z);
            vdDocument doc = layer.Document;
            foreach (vdLayout layout in doc.LayOuts.Cast<vdLayout>().Concat(new[] { doc.Model }).Distinct())
                foreach (vdFigure fig in layout.Entities.Cast<vdFigure>().Where(f => !f.Deleted && f.Layer == layer).ToList())
                    fig.Transformby(m);
        }
    }
}
