// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItem : DevExpress.XtraEditors.Controls.ComboBoxItem
    {
        public ImageComboBoxItem() { }
        public string Description { get; set; }
        public ImageComboBoxItem(string description, object value, int imageIndex) { }
    }
}
