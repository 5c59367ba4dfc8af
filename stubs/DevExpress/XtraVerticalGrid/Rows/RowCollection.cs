// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>Rows of a property grid or child rows of a row.</summary>
    public class RowCollection
    {
        private readonly PropertyGridControl m_Grid;
        private readonly BaseRow m_Parent;
        internal readonly List<BaseRow> m_Rows = new List<BaseRow>();

        internal RowCollection(PropertyGridControl grid, BaseRow parent)
        {
            m_Grid = grid;
            m_Parent = parent;
        }

        internal PropertyGridControl Grid => m_Grid ?? m_Parent?.Collection?.Grid;

        /// <summary>Adds rows in order.</summary>
        public void AddRange(params BaseRow[] items)
        {
            foreach (var row in items)
            {
                row.Collection = this;
                m_Rows.Add(row);
            }
            Grid?.Rebind();
        }
    }
}
