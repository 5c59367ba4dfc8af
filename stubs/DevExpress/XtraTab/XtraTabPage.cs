// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>Page of an XtraTabControl (a Windows Forms tab page) that can be hidden.</summary>
    public class XtraTabPage : TabPage
    {
        private bool m_PageVisible = true;

        internal XtraTabControl Owner { get; set; }

        /// <summary>Whether the page's tab is shown.</summary>
        public bool PageVisible
        {
            get { return m_PageVisible; }
            set
            {
                m_PageVisible = value;
                Owner?.SyncPages();
            }
        }
    }
}
