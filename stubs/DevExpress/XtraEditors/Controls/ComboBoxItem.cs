// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item of a combo box editor.</summary>
    public class ComboBoxItem
    {
        /// <summary>The value the item stands for.</summary>
        public object Value { get; set; }
    }
}
