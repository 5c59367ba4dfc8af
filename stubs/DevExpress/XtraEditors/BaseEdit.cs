// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Base of the editors: a user control hosting one Windows Forms control, with settings in a repository item.</summary>
    public class BaseEdit : UserControl
    {
        private RepositoryItem m_Item;
        private object m_LastValue;
        internal readonly Control m_Inner;
        internal bool m_Modified;
        internal bool m_Setting;

        /// <summary>Creates the editor and its inner control.</summary>
        public BaseEdit()
        {
            m_Inner = CreateInner();
            m_Inner.Dock = DockStyle.Fill;
            m_Inner.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(m_Inner);
            Item = CreateItem();
        }

        /// <summary>The edited value.</summary>
        public object EditValue
        {
            get { return ReadValue(); }
            set
            {
                m_Setting = true;
                try
                {
                    WriteValue(value);
                }
                finally
                {
                    m_Setting = false;
                }
                ValueChanged(false);
            }
        }

        /// <summary>The value before the last change.</summary>
        public object OldEditValue { get; private set; }

        /// <summary>The text shown by the inner control.</summary>
        public override string Text
        {
            get { return m_Inner.Text; }
            set { m_Inner.Text = value; }
        }

        internal RepositoryItem Item
        {
            get { return m_Item; }
            set
            {
                if (m_Item != null)
                    m_Item.PropertiesChanged -= OnItemChanged;
                m_Item = value;
                if (m_Item != null)
                    m_Item.PropertiesChanged += OnItemChanged;
                OnItemChanged(this, EventArgs.Empty);
            }
        }

        internal virtual Control CreateInner()
        {
            return new TextBox();
        }

        internal virtual RepositoryItem CreateItem()
        {
            return new RepositoryItem();
        }

        internal virtual void ApplyProperties()
        {
        }

        internal virtual object ReadValue()
        {
            return m_LastValue;
        }

        internal virtual void WriteValue(object value)
        {
        }

        internal void ValueChanged(bool byUser)
        {
            OldEditValue = m_LastValue;
            m_LastValue = EditValue;
            // In this stub only a user edit marks the editor as modified and raises the repository
            // item's EditValueChanged, and the editor itself has no EditValueChanged event;
            // DevExpress raises EditValueChanged also when EditValue is set in code.
            if (byUser)
            {
                m_Modified = true;
                m_Item?.RaiseEditValueChanged(this);
            }
        }

        internal void SetValueSilently(object value)
        {
            EditValue = value;
            m_Modified = false;
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
            if (m_Item == null || IsDisposed)
                return;
            m_Setting = true;
            try
            {
                ApplyProperties();
            }
            finally
            {
                m_Setting = false;
            }
        }

        /// <summary>Detaches the editor from its settings.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Item != null)
                m_Item.PropertiesChanged -= OnItemChanged;
            base.Dispose(disposing);
        }
    }
}
