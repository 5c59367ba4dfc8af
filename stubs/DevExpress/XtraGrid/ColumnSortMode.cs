// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraGrid
{
    /// <summary>How a column sorts: by its values, or through the view's CustomColumnSort event.</summary>
    public enum ColumnSortMode
    {
        Default,
        Custom,
    }
}
