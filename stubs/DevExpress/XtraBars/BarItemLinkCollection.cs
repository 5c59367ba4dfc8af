// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    /// <summary>Item links of a popup menu.</summary>
    public class BarItemLinkCollection
    {
        internal readonly List<BarItemLink> m_Links = new List<BarItemLink>();

        /// <summary>Removes all links.</summary>
        public void Clear()
        {
            m_Links.Clear();
        }

        /// <summary>Adds a link to the item.</summary>
        public BarItemLink Add(BarItem i)
        {
            var link = new BarItemLink(i);
            m_Links.Add(link);
            return link;
        }

        /// <summary>Number of links.</summary>
        public int Count => m_Links.Count;

        /// <summary>Link at the index.</summary>
        public BarItemLink this[int key] => m_Links[key];
    }
}
