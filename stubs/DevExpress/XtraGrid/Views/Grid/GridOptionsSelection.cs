// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Selection settings of a grid view.</summary>
    public class GridOptionsSelection
    {
        private bool m_MultiSelect;
        internal Action m_Changed;

        /// <summary>Several rows can be selected.</summary>
        public bool MultiSelect
        {
            get { return m_MultiSelect; }
            set { m_MultiSelect = value; m_Changed?.Invoke(); }
        }
    }
}
