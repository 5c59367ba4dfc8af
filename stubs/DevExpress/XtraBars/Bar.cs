// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Tool bar of a bar manager, shown as a tool strip (a menu strip for the main menu).</summary>
    public class Bar
    {
        private bool m_Visible = true;
        private BarDockControl m_Dock;

        /// <summary>Whether the bar is shown.</summary>
        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                m_Dock?.Arrange();
            }
        }

        /// <summary>Name used by Bars[name].</summary>
        public string BarName { get; set; }

        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }

        /// <summary>Links shown on the bar.</summary>
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarOptions OptionsBar { get; } = new BarOptions();

        /// <summary>Title of the bar.</summary>
        public string Text { get; set; }

        internal ToolStrip Strip { get; private set; }

        internal bool Shown => m_Visible && Strip.Items.Count > 0;

        internal void Show(BarDockControl dock, bool mainMenu)
        {
            m_Dock = dock;
            Strip = mainMenu ? new MenuStrip() : new ToolStrip();
            Strip.Text = Text;
            Strip.AutoSize = false;
            Strip.GripStyle = ToolStripGripStyle.Hidden;
            Strip.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            if (OptionsBar.MultiLine)
                Strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            LinksPersistInfo.AddTo(Strip.Items, mainMenu);
            dock.AddBar(this);
        }
    }
}
