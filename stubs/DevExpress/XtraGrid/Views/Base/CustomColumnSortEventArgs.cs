// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public object RowObject1 { get; set; }
        public object RowObject2 { get; set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
}
