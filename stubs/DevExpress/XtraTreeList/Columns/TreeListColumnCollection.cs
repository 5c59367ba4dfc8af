// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Columns of a TreeList.</summary>
    public class TreeListColumnCollection
    {
        private readonly TreeList m_Owner;
        internal readonly List<TreeListColumn> m_Columns = new List<TreeListColumn>();

        internal TreeListColumnCollection(TreeList owner)
        {
            m_Owner = owner;
        }

        /// <summary>Adds columns.</summary>
        public void AddRange(params TreeListColumn[] items)
        {
            foreach (var col in items)
            {
                col.Owner = m_Owner;
                m_Columns.Add(col);
            }
            m_Owner.RefreshTexts();
        }
    }
}
