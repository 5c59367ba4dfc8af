// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Links shown on a bar, sub item or popup menu, in order.</summary>
    public class LinksInfo
    {
        private readonly List<LinkPersistInfo> m_Links = new List<LinkPersistInfo>();

        /// <summary>Adds links in order.</summary>
        public void AddRange(params LinkPersistInfo[] items)
        {
            m_Links.AddRange(items);
        }

        internal void AddTo(ToolStripItemCollection target, bool inMenu)
        {
            foreach (var link in m_Links)
            {
                if (link.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                link.Item.AddViews(target, inMenu);
            }
        }
    }
}
