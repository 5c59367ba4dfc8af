// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection
    {
        public void AddRange(params object[] items) { throw new NotImplementedException(); }
    }
}
