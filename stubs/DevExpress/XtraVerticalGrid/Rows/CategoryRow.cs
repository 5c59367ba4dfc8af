// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>Row grouping its child rows under its caption.</summary>
    public class CategoryRow : DevExpress.XtraVerticalGrid.Rows.BaseRow
    {
    }
}
