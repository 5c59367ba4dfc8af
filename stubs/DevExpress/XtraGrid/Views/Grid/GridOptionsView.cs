// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Display settings of a grid view.</summary>
    public class GridOptionsView
    {
        private bool m_ShowIndicator = true;
        internal Action m_Changed;

        /// <summary>Designer setting (there is no group panel).</summary>
        public bool ShowGroupPanel { get; set; } = true;
        /// <summary>Whether the row indicator (row header) column is shown.</summary>
        public bool ShowIndicator
        {
            get { return m_ShowIndicator; }
            set { m_ShowIndicator = value; m_Changed?.Invoke(); }
        }
    }
}
