// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a check box editor.</summary>
    public class RepositoryItemCheckEdit : DevExpress.XtraEditors.Repository.RepositoryItem
    {
        /// <summary>The value that means checked.</summary>
        public object ValueChecked { get; set; } = true;
        /// <summary>The value that means unchecked.</summary>
        public object ValueUnchecked { get; set; } = false;
        /// <summary>Raised when the user toggles the check box; the sender is the editor.</summary>
        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object editor)
        {
            CheckedChanged?.Invoke(editor, EventArgs.Empty);
        }

        internal bool IsChecked(object value)
        {
            if (value == null || value is DBNull)
                return false;
            if (Equals(value, ValueChecked) || (ValueChecked != null && value.ToString() == ValueChecked.ToString()))
                return true;
            if (Equals(value, ValueUnchecked) || (ValueUnchecked != null && value.ToString() == ValueUnchecked.ToString()))
                return false;
            return value is bool && (bool)value;
        }

        internal object ValueOf(bool check)
        {
            return check ? ValueChecked : ValueUnchecked;
        }

        internal override BaseEdit CreateEditor()
        {
            return new CheckEdit { Item = this };
        }
    }
}
