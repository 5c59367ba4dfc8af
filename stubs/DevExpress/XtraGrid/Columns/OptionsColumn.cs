// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ShowInExpressionEditor { get; set; }
    }
}
