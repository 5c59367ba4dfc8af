// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>Bar item holding an editor; a combo box editor is shown as a drop-down list.</summary>
    public class BarEditItem : DevExpress.XtraBars.BarItem
    {
        private object m_EditValue;
        private bool m_Updating;

        /// <summary>Editor settings (a RepositoryItemComboBox gives the list items).</summary>
        public RepositoryItem Edit { get; set; }

        /// <summary>Value of the editor; a change raises EditValueChanged.</summary>
        public object EditValue
        {
            get { return m_EditValue; }
            set
            {
                if (Equals(m_EditValue, value))
                    return;
                m_EditValue = value;
                UpdateViews();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Width of the editor.</summary>
        public int EditWidth { get; set; }

        /// <summary>Raised when EditValue changes.</summary>
        public event EventHandler EditValueChanged;

        internal override void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            if (!string.IsNullOrEmpty(Caption))
            {
                var label = new ToolStripLabel();
                Register(label);
                target.Add(label);
            }
            base.AddViews(target, inMenu);
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            var combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            if (EditWidth > 0)
                combo.Size = new Size(EditWidth, combo.Height);
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (!m_Updating)
                    EditValue = combo.SelectedItem;
            };
            return combo;
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            var combo = view as ToolStripComboBox;
            if (combo == null)
                return;
            m_Updating = true;
            try
            {
                combo.Items.Clear();
                if (Edit is RepositoryItemComboBox rep && rep.Items != null)
                {
                    foreach (var item in rep.Items)
                        combo.Items.Add(item);
                }
                combo.SelectedIndex = m_EditValue == null ? -1 : combo.Items.IndexOf(m_EditValue);
            }
            finally
            {
                m_Updating = false;
            }
        }
    }
}
