// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>What a grid column allows.</summary>
    public class OptionsColumn
    {
        /// <summary>Cells of the column can be edited.</summary>
        public bool AllowEdit { get; set; } = true;
        /// <summary>Cells of the column can take the focus.</summary>
        public bool AllowFocus { get; set; } = true;
        /// <summary>Clicking the header sorts unless this is False.</summary>
        public DefaultBoolean AllowSort { get; set; }
        /// <summary>Cells of the column are not edited.</summary>
        public bool ReadOnly { get; set; }
        /// <summary>Designer setting.</summary>
        public bool ShowInCustomizationForm { get; set; } = true;
        /// <summary>Designer setting.</summary>
        public bool ShowInExpressionEditor { get; set; } = true;
    }
}
