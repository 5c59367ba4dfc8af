// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of an image combo box editor.</summary>
    public class ImageComboBoxItemCollection : EditorItemCollection<ImageComboBoxItem>
    {
        internal ImageComboBoxItem Find(object value)
        {
            return m_Items.Find(i => Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString()));
        }
    }
}
