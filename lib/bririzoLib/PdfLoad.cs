using System;
using VectorDraw.Professional.vdObjects;
using exnLib;

namespace bririzoLib
{
    public static class PdfLoad
    {
        public static int PreparePdfPages(string file, int dpi) { throw new NotImplementedException(); }
        public static vdDocument PdfLoadPage(object p1, string file, int pagesNo, int pageNo) { throw new NotImplementedException(); }
    }
}
