// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text editor (a TextBox); EditValue is the typed text or the value last set.</summary>
    public class TextEdit : DevExpress.XtraEditors.BaseEdit
    {
        private object m_Value;

        /// <summary>Creates the editor.</summary>
        public TextEdit()
        {
            if (m_Inner is TextBox)
            {
                m_Inner.TextChanged += (s, e) =>
                {
                    if (m_Setting)
                        return;
                    m_Value = m_Inner.Text;
                    ValueChanged(true);
                };
            }
        }

        /// <summary>Selects the whole text.</summary>
        public void SelectAll()
        {
            if (m_Inner is TextBoxBase)
                ((TextBoxBase)m_Inner).SelectAll();
            else if (m_Inner is UpDownBase)
                ((UpDownBase)m_Inner).Select(0, m_Inner.Text.Length);
            else if (m_Inner is ComboBox)
                ((ComboBox)m_Inner).SelectAll();
        }

        /// <summary>The editor's settings.</summary>
        public RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)Item; }
            set { Item = value; }
        }

        internal override RepositoryItem CreateItem()
        {
            return new RepositoryItemTextEdit();
        }

        internal override void ApplyProperties()
        {
            TextBox box = m_Inner as TextBox;
            RepositoryItemTextEdit p = Item as RepositoryItemTextEdit;
            if (box == null || p == null)
                return;
            // A MaxLength of 0 leaves the TextBox limit as it was, 32767 characters for a new
            // TextBox or whatever limit was set before, whereas in DevExpress a MaxLength of 0
            // means no limit.
            if (p.MaxLength > 0)
                box.MaxLength = p.MaxLength;
            box.ReadOnly = p.ReadOnly;
        }

        internal override object ReadValue()
        {
            return m_Value;
        }

        internal override void WriteValue(object value)
        {
            m_Value = value;
            if (m_Inner is TextBox)
                m_Inner.Text = Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
