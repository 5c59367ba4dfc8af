// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Column of a TreeList bound to a property of the data objects.</summary>
    public class TreeListColumn
    {
        private bool m_Visible;
        private int m_VisibleIndex = -1;
        private SortOrder m_SortOrder;

        internal TreeList Owner { get; set; }

        /// <summary>Name of the bound property.</summary>
        public string FieldName { get; set; }

        /// <summary>Sort of the nodes by this column.</summary>
        public SortOrder SortOrder
        {
            get { return m_SortOrder; }
            set
            {
                m_SortOrder = value;
                Owner?.OnSortChanged();
            }
        }

        internal void ClearSortOrder()
        {
            m_SortOrder = SortOrder.None;
        }

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public string Caption { get; set; }
        public string Name { get; set; }

        /// <summary>Whether the column's value is shown in the node text.</summary>
        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                Owner?.RefreshTexts();
            }
        }

        /// <summary>Order of the shown columns.</summary>
        public int VisibleIndex
        {
            get { return m_VisibleIndex; }
            set
            {
                m_VisibleIndex = value;
                Owner?.RefreshTexts();
            }
        }

        public int Width { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FixedStyle Fixed { get; set; }
    }
}
