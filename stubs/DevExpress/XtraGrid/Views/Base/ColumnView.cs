// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view showing rows in columns.</summary>
    public class ColumnView : DevExpress.XtraGrid.Views.Base.BaseView
    {
        /// <summary>Handle (display position) of the focused row, GridControl.InvalidRowHandle when none.</summary>
        public virtual int FocusedRowHandle { get; set; } = GridControl.InvalidRowHandle;
    }
}
