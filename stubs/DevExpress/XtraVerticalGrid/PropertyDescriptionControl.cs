// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>Shows the caption and description of the property grid's selected row.</summary>
    public class PropertyDescriptionControl : Control
    {
        private PropertyGridControl m_PropertyGrid;

        /// <summary>Creates the control.</summary>
        public PropertyDescriptionControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool AutoHeight { get; set; }

        /// <summary>Grid whose selected row is described.</summary>
        public PropertyGridControl PropertyGrid
        {
            get { return m_PropertyGrid; }
            set
            {
                if (m_PropertyGrid != null)
                    m_PropertyGrid.SelectedRowChanged -= Grid_SelectedRowChanged;
                m_PropertyGrid = value;
                if (m_PropertyGrid != null)
                    m_PropertyGrid.SelectedRowChanged += Grid_SelectedRowChanged;
                Invalidate();
            }
        }

        /// <summary>Draws the caption (bold) and the description.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var item = m_PropertyGrid?.SelectedItem;
            if (item == null)
                return;
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                var bounds = new Rectangle(4, 4, Width - 8, Height - 8);
                TextRenderer.DrawText(e.Graphics, item.Label, bold, bounds, ForeColor, TextFormatFlags.Left);
                bounds.Y += bold.Height + 2;
                bounds.Height -= bold.Height + 2;
                TextRenderer.DrawText(e.Graphics, item.PropertyDescriptor?.Description, Font, bounds, ForeColor, TextFormatFlags.Left | TextFormatFlags.WordBreak);
            }
        }

        private void Grid_SelectedRowChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
