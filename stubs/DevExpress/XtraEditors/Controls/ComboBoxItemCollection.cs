// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items (any objects) of a combo box editor.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly List<object> m_Items = new List<object>();

        internal event EventHandler Changed;

        /// <summary>Removes every item.</summary>
        public void Clear()
        {
            m_Items.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Adds an item and returns its index.</summary>
        public int Add(object o)
        {
            m_Items.Add(o);
            Changed?.Invoke(this, EventArgs.Empty);
            return m_Items.Count - 1;
        }

        /// <summary>The item at an index.</summary>
        public object this[int key] { get { return m_Items[key]; } }

        /// <summary>Adds several items.</summary>
        public void AddRange(params object[] items)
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
