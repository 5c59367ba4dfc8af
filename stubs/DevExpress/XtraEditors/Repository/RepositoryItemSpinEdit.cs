// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a numeric spin editor.</summary>
    public class RepositoryItemSpinEdit : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        private decimal m_MinValue;
        private decimal m_MaxValue;
        private bool m_IsFloatValue = true;

        /// <summary>Smallest value; MinValue and MaxValue both 0 mean no limits.</summary>
        public decimal MinValue
        {
            get { return m_MinValue; }
            set { m_MinValue = value; OnPropertiesChanged(); }
        }
        /// <summary>Largest value; MinValue and MaxValue both 0 mean no limits.</summary>
        public decimal MaxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; OnPropertiesChanged(); }
        }
        /// <summary>Whether fractional values are allowed.</summary>
        public bool IsFloatValue
        {
            get { return m_IsFloatValue; }
            set { m_IsFloatValue = value; OnPropertiesChanged(); }
        }

        internal override BaseEdit CreateEditor()
        {
            return new SpinEdit { Item = this };
        }
    }
}
