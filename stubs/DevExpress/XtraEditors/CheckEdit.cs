// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box editor; EditValue is Properties.ValueChecked or ValueUnchecked.</summary>
    public class CheckEdit : DevExpress.XtraEditors.BaseEdit
    {
        /// <summary>Creates the editor.</summary>
        public CheckEdit()
        {
            Box.CheckedChanged += (s, e) =>
            {
                if (m_Setting)
                    return;
                ValueChanged(true);
                Properties.RaiseCheckedChanged(this);
            };
        }

        /// <summary>Whether the box is checked.</summary>
        public bool Checked
        {
            get { return Box.Checked; }
            set { EditValue = Properties.ValueOf(value); }
        }

        /// <summary>The editor's settings (Caption is the box's text).</summary>
        public RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)Item; }
            set { Item = value; }
        }

        private CheckBox Box
        {
            get { return (CheckBox)m_Inner; }
        }

        internal override Control CreateInner()
        {
            return new CheckBox();
        }

        internal override RepositoryItem CreateItem()
        {
            return new RepositoryItemCheckEdit();
        }

        internal override void ApplyProperties()
        {
            RepositoryItemCheckEdit p = Item as RepositoryItemCheckEdit;
            if (p == null)
                return;
            Box.Text = p.Caption;
            Box.AutoCheck = !p.ReadOnly;
        }

        internal override object ReadValue()
        {
            return Properties.ValueOf(Box.Checked);
        }

        internal override void WriteValue(object value)
        {
            Box.Checked = Properties.IsChecked(value);
        }
    }
}
