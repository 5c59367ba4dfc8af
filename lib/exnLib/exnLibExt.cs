using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdObjects;

namespace exnLib
{
    /// <summary>
    /// File name helpers: file kinds by extension, file dialogs, shell open and document loading.
    /// </summary>
    public static class exnLibExt
    {
        private static readonly string[] m_VectorExts = { ".dwg", ".dxf", ".dwf", ".vdml", ".vdcl" };
        private static readonly string[] m_ImageExts = { ".bmp", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".gif" };

        private static string Ext(string f)
        {
            try
            {
                return string.IsNullOrEmpty(f) ? "" : Path.GetExtension(f).ToLowerInvariant();
            }
            catch (ArgumentException)
            {
                return "";
            }
        }

        /// <summary>True for a .pdf file.</summary>
        public static bool FileIsPDF(this string f)
        {
            return Ext(f) == ".pdf";
        }

        /// <summary>True for a .dwf file.</summary>
        public static bool FileIsDWF(this string f)
        {
            return Ext(f) == ".dwf";
        }

        /// <summary>True for a raster image file.</summary>
        public static bool FileIsImage(this string f)
        {
            return m_ImageExts.Contains(Ext(f));
        }

        /// <summary>True for a vector CAD file (DWF included).</summary>
        public static bool FileIsVector(this string f)
        {
            return m_VectorExts.Contains(Ext(f));
        }

        /// <summary>True when the text can be used as a file name (not blank, no reserved characters).</summary>
        public static bool IsValidFileName(this string f)
        {
            return ILVSLib.ilLIB.IsValidFileName(f);
        }

        /// <summary>Opens the file with the program the desktop associates with it.</summary>
        public static void OpenFile(this string f)
        {
            ILVSLib.ilLIB.OpenFile(f);
        }

        /// <summary>A new document opened from the file; errors propagate to the caller.</summary>
        public static vdDocument LoadDocument(object p1, string file, int page, int dpi)
        {
            vdDocument doc = new vdDocumentComponent().Document;
            if (!doc.Open(file))
                throw new IOException("Cannot open the drawing file " + file);
            return doc;
        }

        /// <summary>
        /// Asks for a file to open (several joined with ';' when multi) or a file name to save; "" when cancelled.
        /// </summary>
        public static string GetDocName(string initialName, bool open, Form owner, bool multi = false)
        {
            if (open)
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Multiselect = multi;
                    dlg.Filter = "Drawings|*.vdml;*.vdcl;*.dwg;*.dxf;*.dwf;*.pdf;*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.gif|All files|*.*";
                    if (dlg.ShowDialog(owner) != DialogResult.OK)
                        return "";
                    return multi ? string.Join(";", dlg.FileNames) : dlg.FileName;
                }
            }
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = initialName;
                dlg.DefaultExt = "vdml";
                dlg.Filter = "Drawing (*.vdml)|*.vdml|Image (*.png;*.jpg;*.bmp;*.tif;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.tif;*.tiff;*.gif";
                return dlg.ShowDialog(owner) == DialogResult.OK ? dlg.FileName : "";
            }
        }

        /// <summary>The kind of drawing a file holds, by extension.</summary>
        public static DrawingType GetFileType(string f)
        {
            if (f.FileIsPDF())
                return DrawingType.PDF;
            if (f.FileIsDWF())
                return DrawingType.DWF;
            return f.FileIsVector() ? DrawingType.DWG : DrawingType.IMAGE;
        }
    }
}
