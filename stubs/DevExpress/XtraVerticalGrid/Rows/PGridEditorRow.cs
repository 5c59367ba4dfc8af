// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>Editor row of a property grid.</summary>
    public class PGridEditorRow : DevExpress.XtraVerticalGrid.Rows.EditorRow
    {
        public bool IsChildRowsLoaded { get; set; }
    }
}
