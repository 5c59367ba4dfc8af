// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Editing behaviour of a grid view.</summary>
    public class GridOptionsBehavior
    {
        /// <summary>Cells can be edited.</summary>
        public bool Editable { get; set; } = true;
        /// <summary>No cell can be edited.</summary>
        public bool ReadOnly { get; set; }
        /// <summary>Designer setting (rows are never added through the grid).</summary>
        public DefaultBoolean AllowAddRows { get; set; }
    }
}
