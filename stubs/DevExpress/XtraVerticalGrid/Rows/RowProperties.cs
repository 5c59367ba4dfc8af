// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>Caption, bound property and editor of a row.</summary>
    public class RowProperties
    {
        private readonly BaseRow m_Row;
        private bool m_ReadOnly;

        internal RowProperties(BaseRow row)
        {
            m_Row = row;
        }

        /// <summary>Whether the value cannot be typed (editor buttons still work).</summary>
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set
            {
                m_ReadOnly = value;
                m_Row.Collection?.Grid?.Rebind();
            }
        }

        /// <summary>Text shown for the row (the category title for a category row).</summary>
        public string Caption { get; set; }

        /// <summary>Name of the bound property of the selected object.</summary>
        public string FieldName { get; set; }

        /// <summary>Editor settings; buttons, items and change events are taken from it.</summary>
        public RepositoryItem RowEdit { get; set; }
    }
}
