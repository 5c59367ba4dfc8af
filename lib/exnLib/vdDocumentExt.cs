using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace exnLib
{
    /// <summary>
    /// Document helpers for the layers dialog, grids and export.
    /// </summary>
    public static class vdDocumentExt
    {
        /// <summary>
        /// The rows of the layers dialog: the layers of the document and of its external references, with the black
        /// and white settings kept in flags (when given; else the plain colour and visibility).
        /// </summary>
        public static List<alcLayer> GetAlcLayers(vdDocument doc, SheetFlags flags)
        {
            List<alcLayer> list = new List<alcLayer>();
            string docName = SheetFlags.DocName(doc);
            foreach (vdLayer l in doc.Layers)
            {
                if (l.Deleted || string.Equals(l.Name, bririzoLib.vdDocumentExt.EmptyLayerName, StringComparison.OrdinalIgnoreCase))
                    continue;
                int visible = l.Frozen ? (int)AlcItemVisibilityEnum.Hide : (int)AlcItemVisibilityEnum.Show;
                alcLayer bw = flags == null ? null : flags.Find(docName, l.Name);
                list.Add(new alcLayer
                {
                    Descr = l.Name,
                    Handle = l.HandleId,
                    Color = l.PenColor.SystemColor,
                    Visible = visible,
                    DocName = docName,
                    ColorBW = bw != null ? bw.ColorBW : l.PenColor.SystemColor,
                    VisibleBW = bw != null ? bw.VisibleBW : visible,
                });
            }
            foreach (vdDocument x in doc.ExternalReferences)
                list.AddRange(GetAlcLayers(x, flags));
            return list;
        }

        /// <summary>The document's layer that holds no figures.</summary>
        public static vdLayer EmptyLayer(this vdDocument doc)
        {
            return bririzoLib.vdDocumentExt.EmptyLayer(doc);
        }

        /// <summary>The special layer; created when missing and create is set, else null.</summary>
        public static vdLayer GetLayer(this vdDocument doc, SpecialLayers layer, bool create)
        {
            return bririzoLib.vdDocumentExt.GetLayer(doc, layer, create);
        }

        /// <summary>Thaws the layer and makes it the one new figures go to.</summary>
        public static void SetActiveLayer(this vdDocument doc, vdLayer layer)
        {
            layer.Frozen = false;
            doc.ActiveLayer = layer;
        }

        /// <summary>
        /// Exports the document: an image drawing to a raster file as its own image, anything else by vdDocument.SaveAs.
        /// </summary>
        public static void SaveAsEx(this vdDocument doc, string fileName)
        {
            vdImage img = bririzoLib.vdDocumentExt.GetImageDrawingEx(doc);
            if (img != null && fileName.FileIsImage())
            {
                string ext = Path.GetExtension(fileName).ToLowerInvariant();
                ImageFormat fmt = ext == ".png" ? ImageFormat.Png : ext == ".bmp" ? ImageFormat.Bmp : ext == ".gif" ? ImageFormat.Gif
                    : ext.StartsWith(".tif") ? ImageFormat.Tiff : ImageFormat.Jpeg;
                img.ImageDefinition.Image.Image.Save(fileName, fmt);
            }
            else if (!doc.SaveAs(fileName))
                throw new IOException("The drawing could not be saved to " + fileName);
        }
    }
}
