// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>Row editing one property of the selected object.</summary>
    public class EditorRow : DevExpress.XtraVerticalGrid.Rows.BaseRow
    {
    }
}
