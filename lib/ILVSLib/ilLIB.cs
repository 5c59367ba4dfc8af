using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Columns;

namespace ILVSLib
{
    public static class ilLIB
    {
        public static string ReadToken(string token, string text) { throw new NotImplementedException(); }
        public static string ReadToken(string token, string text, string separator) { throw new NotImplementedException(); }
        public static bool TokenExists(string token, string text, string separator) { throw new NotImplementedException(); }
        public static void MessageExceptionRsrc(string rsrcKey) { throw new NotImplementedException(); }
        public static void MessageException(string msg) { throw new NotImplementedException(); }
        public static void MsgBoxRsrc(string rsrcKey) { throw new NotImplementedException(); }
        public static void MsgBoxRsrc(string rsrcKey, bool b) { throw new NotImplementedException(); }
        public static void ThrowExceptionSNH(string msg) { throw new NotImplementedException(); }
        public static void ThrowExceptionNIY(string msg) { throw new NotImplementedException(); }
        public static void ThrowException(string msg) { throw new NotImplementedException(); }
        public static void ExportFormControls(string XLSFilename, Form frm, BarManager bm) { throw new NotImplementedException(); }
        public static void RestoreControlLayout(Form frm) { throw new NotImplementedException(); }
        public static void RestoreControlLayout(Form frm, string key) { throw new NotImplementedException(); }
        public static void SaveControlLayout(Form frm) { throw new NotImplementedException(); }
        public static void SaveControlLayout(Form frm, string key) { throw new NotImplementedException(); }
        public static void SaveControlLayout(Form frm, string key, object p3) { throw new NotImplementedException(); }
        public static bool IsZero(double v) { throw new NotImplementedException(); }
        public static bool IsEqual(string a, string b) { throw new NotImplementedException(); }
        public static bool IsValidFileName(string s) { throw new NotImplementedException(); }
        public static int o2i(object o, int def) { throw new NotImplementedException(); }
        public static Guid o2g(object o) { throw new NotImplementedException(); }
        public static string o2s(object o) { throw new NotImplementedException(); }
        public static int s2i(string s, int def) { throw new NotImplementedException(); }
        public static double s2d(string s) { throw new NotImplementedException(); }
        public static string Num2Calc(string s) { throw new NotImplementedException(); }
        public static List<string> UnitTypes { get; set; }
        public static bool DevMode { get; set; }
        public static MemoryStream SerializeObject(object o) { throw new NotImplementedException(); }
        public static MemoryStream StreamFromFile(string path) { throw new NotImplementedException(); }
        public static void StreamToFile(MemoryStream s, string path) { throw new NotImplementedException(); }
        public static IApplicationGlobalObject ApplicationGlobalObject { get; set; }
        public static AppFlagsT AppFlags { get; set; }
        public static IMainFrmIntfc MainFrmIntfc { get; set; }
        public static string GetFileToOpen(string filter) { throw new NotImplementedException(); }
        public static void OpenFile(string path) { throw new NotImplementedException(); }
        public static void SetColumnVisibility(TreeListColumn col, bool visible) { throw new NotImplementedException(); }
    }
}
