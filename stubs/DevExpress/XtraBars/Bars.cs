// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraBars
{
    public class Bars
    {
        public Bar this[string key] { get { throw new NotImplementedException(); } }
        public void AddRange(params object[] items) { throw new NotImplementedException(); }
    }
}
