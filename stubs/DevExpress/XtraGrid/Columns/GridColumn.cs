// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A grid column showing the property FieldName of each row object.</summary>
    public class GridColumn
    {
        private bool m_Visible;
        private int m_VisibleIndex = -1;
        private int m_Width;
        private string m_Caption;
        private RepositoryItem m_ColumnEdit;
        internal GridView m_View;

        /// <summary>What the column allows.</summary>
        public OptionsColumn OptionsColumn { get; set; } = new OptionsColumn();
        /// <summary>Whether the column is shown.</summary>
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; Changed(); }
        }
        /// <summary>Custom sort raises the view's CustomColumnSort.</summary>
        public ColumnSortMode SortMode { get; set; }
        /// <summary>Header text.</summary>
        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; Changed(); }
        }
        /// <summary>Name of the row objects' property shown.</summary>
        public string FieldName { get; set; }
        /// <summary>The column's name.</summary>
        public string Name { get; set; }
        /// <summary>Position among the shown columns.</summary>
        public int VisibleIndex
        {
            get { return m_VisibleIndex; }
            set { m_VisibleIndex = value; Changed(); }
        }
        /// <summary>Width in pixels (0 = grid default).</summary>
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; Changed(); }
        }
        /// <summary>The editor settings used for the column's cells.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return m_ColumnEdit; }
            set { m_ColumnEdit = value; m_View?.RefreshCells(); }
        }

        private void Changed()
        {
            m_View?.OnColumnsChanged();
        }
    }
}
