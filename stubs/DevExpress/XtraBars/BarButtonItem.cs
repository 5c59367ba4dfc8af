// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Button of a bar or menu; a check button toggles Down when clicked.</summary>
    public class BarButtonItem : DevExpress.XtraBars.BarItem
    {
        private bool m_Down;

        /// <summary>Creates a button.</summary>
        public BarButtonItem() { }

        /// <summary>Creates a button with the caption and adds it to the manager's items.</summary>
        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }

        /// <summary>Whether the button is pressed (checked).</summary>
        public bool Down
        {
            get { return m_Down; }
            set { m_Down = value; UpdateViews(); }
        }

        /// <summary>Check makes a click toggle Down.</summary>
        public BarButtonStyle ButtonStyle { get; set; }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripButton button)
                button.Checked = m_Down;
            else if (view is ToolStripMenuItem menuItem)
                menuItem.Checked = m_Down;
        }

        internal override void PerformClick()
        {
            if (Enabled && ButtonStyle == BarButtonStyle.Check)
                Down = !m_Down;
            base.PerformClick();
        }
    }
}
