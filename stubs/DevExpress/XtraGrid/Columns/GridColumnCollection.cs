// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The columns of a grid view.</summary>
    public class GridColumnCollection : IEnumerable
    {
        private readonly GridView m_View;
        internal readonly List<GridColumn> m_Items = new List<GridColumn>();

        internal GridColumnCollection(GridView view)
        {
            m_View = view;
        }

        /// <summary>Adds several columns to the view.</summary>
        public void AddRange(params GridColumn[] items)
        {
            foreach (GridColumn c in items)
            {
                c.m_View = m_View;
                m_Items.Add(c);
            }
            m_View.OnColumnsChanged();
        }

        /// <summary>Enumerates the columns.</summary>
        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }
    }
}
