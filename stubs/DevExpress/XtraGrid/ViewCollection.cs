// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraGrid
{
    public class ViewCollection
    {
        public void AddRange(params object[] items) { throw new NotImplementedException(); }
    }
}
