// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
}
