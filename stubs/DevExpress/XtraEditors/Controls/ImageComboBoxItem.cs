// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item of an image combo box: a description shown for a value.</summary>
    public class ImageComboBoxItem : DevExpress.XtraEditors.Controls.ComboBoxItem
    {
        /// <summary>Creates an empty item.</summary>
        public ImageComboBoxItem()
        {
        }

        /// <summary>Creates an item showing a description for a value (images are not shown).</summary>
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
        }

        /// <summary>The text shown for the item.</summary>
        public string Description { get; set; }

        /// <summary>Shows the description.</summary>
        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }
}
