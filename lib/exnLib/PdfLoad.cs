using System;
using bririzoLib;

namespace exnLib
{
    public static class PdfLoad
    {
        public static int PagesNo(string file) { throw new NotImplementedException(); }
        public static void DeleteImagesPath() { throw new NotImplementedException(); }
    }
}
