// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Popup menu of bar items, shown as a context menu strip.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly ContextMenuStrip m_Menu = new ContextMenuStrip();

        /// <summary>Creates the menu in the container.</summary>
        public PopupMenu(IContainer c)
        {
            c?.Add(this);
        }

        /// <summary>Links added in code, shown after LinksPersistInfo.</summary>
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        /// <summary>Links set by the designer.</summary>
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarManager Manager { get; set; }
        public string Name { get; set; }

        /// <summary>Raised before the menu opens; Cancel keeps it closed.</summary>
        public event CancelEventHandler BeforePopup;

        /// <summary>Closes the menu.</summary>
        public void HidePopup()
        {
            m_Menu.Close();
        }

        /// <summary>Opens the menu at the screen point.</summary>
        public void ShowPopup(Point p)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel)
                return;
            var old = m_Menu.Items.Cast<ToolStripItem>().ToArray();
            m_Menu.Items.Clear();
            foreach (var item in old)
                item.Dispose();
            LinksPersistInfo.AddTo(m_Menu.Items, true);
            foreach (var link in ItemLinks.m_Links)
                link.Item.AddViews(m_Menu.Items, true);
            m_Menu.Show(p);
        }

        /// <summary>Begins designer initialization.</summary>
        public void BeginInit() { }

        /// <summary>Ends designer initialization.</summary>
        public void EndInit() { }

        /// <summary>Releases the menu.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_Menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
