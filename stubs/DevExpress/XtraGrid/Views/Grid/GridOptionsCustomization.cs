// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Designer settings of a grid view.</summary>
    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; }
    }
}
