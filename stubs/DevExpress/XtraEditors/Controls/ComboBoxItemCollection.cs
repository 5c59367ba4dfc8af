// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : IEnumerable
    {
        public void Clear() { throw new NotImplementedException(); }
        public int Add(object o) { throw new NotImplementedException(); }
        public object this[int key] { get { throw new NotImplementedException(); } }
        public void AddRange(params object[] items) { throw new NotImplementedException(); }
        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
    }
}
