// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; }
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
    }
}
