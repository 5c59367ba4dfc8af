using System;
using bririzoLib;

namespace exnLib
{
    /// <summary>PDF files added as drawings: page count and the temporary page images.</summary>
    public static class PdfLoad
    {
        /// <summary>The number of pages of a PDF file.</summary>
        public static int PagesNo(string file)
        {
            return bririzoLib.PdfLoad.PageCount(file);
        }

        /// <summary>Removes the temporary folder of rendered page images.</summary>
        public static void DeleteImagesPath()
        {
            bririzoLib.PdfLoad.DeleteImages();
        }
    }
}
