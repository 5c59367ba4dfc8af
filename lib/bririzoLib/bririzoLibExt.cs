using System;
using System.IO;
using exnLib;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    /// <summary>Loading drawing files, the project's external references folder and image settings.</summary>
    public static class bririzoLibExt
    {
        /// <summary>A new document from a file: for a PDF the image of page page (1-based) at dpi, otherwise the file opened.</summary>
        public static vdDocument LoadDocument(object p1, string file, int page, int dpi)
        {
            if (file.FileIsPDF())
                return PdfLoad.LoadPage(file, Math.Max(page, 1), dpi);
            return exnLibExt.LoadDocument(p1, file, page, dpi);
        }

        /// <summary>The folder (created) holding the files of the project's external references.</summary>
        public static string DBProjXRefsPath(string projGid)
        {
            string path = Path.Combine(Path.GetTempPath(), "miraRix", "XRefs", projGid);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>The number of pages of a PDF file.</summary>
        public static int PagesInPDF(string file)
        {
            return PdfLoad.PageCount(file);
        }

        /// <summary>How images made by the module are resampled when painted.</summary>
        public static System.Drawing.Drawing2D.InterpolationMode InterpolationMode { get; set; } = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
    }
}
