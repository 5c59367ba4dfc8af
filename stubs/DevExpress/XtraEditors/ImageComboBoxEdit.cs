// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A drop-down list of image combo items; EditValue is the chosen item's Value.</summary>
    public class ImageComboBoxEdit : DevExpress.XtraEditors.ButtonEdit
    {
        private object m_Value;

        /// <summary>Creates the editor.</summary>
        public ImageComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (m_Setting)
                    return;
                m_Value = (Combo.SelectedItem as ImageComboBoxItem)?.Value;
                ValueChanged(true);
            };
        }

        private ComboBox Combo
        {
            get { return (ComboBox)m_Inner; }
        }

        internal override Control CreateInner()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        }

        internal override RepositoryItem CreateItem()
        {
            return new RepositoryItemImageComboBox();
        }

        internal override void ApplyProperties()
        {
            RepositoryItemImageComboBox p = Item as RepositoryItemImageComboBox;
            if (p == null)
                return;
            Combo.Items.Clear();
            // Items are listed by their description only, with no images, unlike DevExpress, which
            // draws each item's image from the editor's image list.
            Combo.Items.AddRange(p.Items.m_Items.ToArray());
            Combo.SelectedItem = p.Items.Find(m_Value);
            Combo.Enabled = !p.ReadOnly;
        }

        internal override object ReadValue()
        {
            return m_Value;
        }

        internal override void WriteValue(object value)
        {
            m_Value = value;
            RepositoryItemImageComboBox p = Item as RepositoryItemImageComboBox;
            Combo.SelectedItem = p?.Items.Find(value);
        }
    }
}
