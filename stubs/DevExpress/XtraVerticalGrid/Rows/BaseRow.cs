// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>Row of a property grid.</summary>
    public class BaseRow
    {
        private bool m_Visible = true;

        /// <summary>Creates the row.</summary>
        public BaseRow()
        {
            Properties = new RowProperties(this);
            ChildRows = new RowCollection(null, this);
        }

        internal RowCollection Collection { get; set; }

        /// <summary>Caption, bound property and editor of the row.</summary>
        public RowProperties Properties { get; }

        /// <summary>Whether the row (and its children) is shown.</summary>
        public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                Collection?.Grid?.Rebind();
            }
        }

        public string Name { get; set; }
        public int Height { get; set; }

        /// <summary>Rows shown under this row.</summary>
        public RowCollection ChildRows { get; }
    }
}
