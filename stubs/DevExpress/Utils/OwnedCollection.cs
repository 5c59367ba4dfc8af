// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Utils
{
    /// <summary>Items of a control (columns, pages): each added item is tied to the control, which is then told.</summary>
    public class OwnedCollection<T> : IEnumerable
    {
        internal readonly List<T> m_Items = new List<T>();
        private readonly Action<T> m_Attach;
        private readonly Action m_Changed;

        internal OwnedCollection(Action<T> attach, Action changed)
        {
            m_Attach = attach;
            m_Changed = changed;
        }

        /// <summary>Adds items in order.</summary>
        public void AddRange(params T[] items)
        {
            foreach (T i in items)
            {
                m_Attach(i);
                m_Items.Add(i);
            }
            m_Changed();
        }

        /// <summary>Enumerates a snapshot of the items.</summary>
        public IEnumerator GetEnumerator()
        {
            return m_Items.ToArray().GetEnumerator();
        }
    }
}
