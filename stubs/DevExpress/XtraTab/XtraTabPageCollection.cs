// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTab
{
    /// <summary>All pages of an XtraTabControl, shown or hidden.</summary>
    public class XtraTabPageCollection : IEnumerable
    {
        private readonly XtraTabControl m_Owner;
        internal readonly List<XtraTabPage> m_Pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            m_Owner = owner;
        }

        /// <summary>Adds pages in order.</summary>
        public void AddRange(params XtraTabPage[] items)
        {
            foreach (var page in items)
            {
                page.Owner = m_Owner;
                m_Pages.Add(page);
            }
            m_Owner.SyncPages();
        }

        /// <summary>Enumerates the pages.</summary>
        public IEnumerator GetEnumerator()
        {
            return m_Pages.ToArray().GetEnumerator();
        }
    }
}
