using System;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;

namespace exnLib
{
    public static class exnLibExt
    {
        public static bool FileIsPDF(this string f) { throw new NotImplementedException(); }
        public static bool FileIsDWF(this string f) { throw new NotImplementedException(); }
        public static bool FileIsImage(this string f) { throw new NotImplementedException(); }
        public static bool FileIsVector(this string f) { throw new NotImplementedException(); }
        public static bool IsValidFileName(this string f) { throw new NotImplementedException(); }
        public static void OpenFile(this string f) { throw new NotImplementedException(); }
        public static vdDocument LoadDocument(object p1, string file, int page, int dpi) { throw new NotImplementedException(); }
        public static string GetDocName(string initialName, bool open, Form owner, bool multi = false) { throw new NotImplementedException(); }
        public static object GetFileType(string f) { throw new NotImplementedException(); }
    }
}
