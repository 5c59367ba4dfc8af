// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Appearances of a grid view.</summary>
    public class GridViewAppearances
    {
        /// <summary>Appearance of selected rows (BackColor is the selection colour used).</summary>
        public AppearanceObject SelectedRow { get; set; } = new AppearanceObject();
    }
}
