// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of a combo box editor; each change raises Changed.</summary>
    public class EditorItemCollection<T> : IEnumerable
    {
        internal readonly List<T> m_Items = new List<T>();

        internal event EventHandler Changed;

        /// <summary>Removes every item.</summary>
        public void Clear()
        {
            m_Items.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Adds an item and returns its index.</summary>
        public int Add(T o)
        {
            m_Items.Add(o);
            Changed?.Invoke(this, EventArgs.Empty);
            return m_Items.Count - 1;
        }

        /// <summary>Adds several items.</summary>
        public void AddRange(params T[] items)
        {
            m_Items.AddRange(items);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Enumerates the items.</summary>
        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }
    }
}
