// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of an image combo box editor.</summary>
    public class ImageComboBoxItemCollection : IEnumerable
    {
        internal readonly List<ImageComboBoxItem> m_Items = new List<ImageComboBoxItem>();

        internal event EventHandler Changed;

        /// <summary>Removes every item.</summary>
        public void Clear()
        {
            m_Items.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Adds an item and returns its index.</summary>
        public int Add(ImageComboBoxItem o)
        {
            m_Items.Add(o);
            Changed?.Invoke(this, EventArgs.Empty);
            return m_Items.Count - 1;
        }

        /// <summary>Adds several items.</summary>
        public void AddRange(params ImageComboBoxItem[] items)
        {
            m_Items.AddRange(items);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Enumerates the items.</summary>
        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        internal ImageComboBoxItem Find(object value)
        {
            return m_Items.Find(i => Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString()));
        }
    }
}
