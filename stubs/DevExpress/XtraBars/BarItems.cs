// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    /// <summary>Items of a bar manager.</summary>
    public class BarItems : IEnumerable
    {
        private readonly List<BarItem> m_Items = new List<BarItem>();

        /// <summary>Adds items.</summary>
        public void AddRange(params BarItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        internal void Add(BarItem item)
        {
            if (!m_Items.Contains(item))
                m_Items.Add(item);
        }

        /// <summary>Enumerates the items.</summary>
        public IEnumerator GetEnumerator()
        {
            return m_Items.ToArray().GetEnumerator();
        }
    }
}
