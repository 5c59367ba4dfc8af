// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items (any objects) of a combo box editor.</summary>
    public class ComboBoxItemCollection : EditorItemCollection<object>
    {
        /// <summary>The item at an index.</summary>
        public object this[int key] { get { return m_Items[key]; } }
    }
}
