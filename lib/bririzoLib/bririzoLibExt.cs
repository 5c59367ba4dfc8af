using System;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    public static class bririzoLibExt
    {
        public static vdDocument LoadDocument(object p1, string file, int page, int dpi) { throw new NotImplementedException(); }
        public static string DBProjXRefsPath(string projGid) { throw new NotImplementedException(); }
        public static int PagesInPDF(string file) { throw new NotImplementedException(); }
        public static object InterpolationMode { get; set; }
    }
}
