// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : DevExpress.XtraGrid.Views.Base.BaseView
    {
        public int FocusedRowHandle { get; set; }
    }
}
