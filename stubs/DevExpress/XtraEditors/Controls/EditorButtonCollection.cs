// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection
    {
        public void AddRange(params object[] items) { throw new NotImplementedException(); }
    }
}
