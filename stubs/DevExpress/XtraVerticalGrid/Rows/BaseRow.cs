// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
        public RowProperties Properties { get; set; }
        public bool Visible { get; set; }
        public string Name { get; set; }
        public int Height { get; set; }
        public RowCollection ChildRows { get; set; }
    }
}
