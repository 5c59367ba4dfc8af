// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>Tab control (a Windows Forms tab control) whose pages can be hidden.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage m_Selected;

        /// <summary>Creates the control.</summary>
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        /// <summary>All pages, including hidden ones.</summary>
        public new XtraTabPageCollection TabPages { get; }

        /// <summary>The page shown.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage ?? m_Selected; }
            set
            {
                m_Selected = value;
                if (value != null && base.TabPages.Contains(value))
                    SelectedTab = value;
            }
        }

        /// <summary>Begins designer initialization.</summary>
        public void BeginInit() { }

        /// <summary>Ends designer initialization.</summary>
        public void EndInit() { }

        internal void SyncPages()
        {
            var selected = SelectedTabPage;
            base.TabPages.Clear();
            foreach (var page in TabPages.m_Items)
            {
                if (page.PageVisible)
                    base.TabPages.Add(page);
            }
            SelectedTabPage = selected;
        }
    }
}
