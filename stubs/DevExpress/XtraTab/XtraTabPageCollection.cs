// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;

namespace DevExpress.XtraTab
{
    public class XtraTabPageCollection : IEnumerable
    {
        public void AddRange(params object[] items) { throw new NotImplementedException(); }
        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
    }
}
