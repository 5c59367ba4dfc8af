// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The repository items a control holds.</summary>
    public class RepositoryItemCollection
    {
        internal readonly List<RepositoryItem> m_Items = new List<RepositoryItem>();

        /// <summary>Adds several items.</summary>
        public void AddRange(params RepositoryItem[] items)
        {
            m_Items.AddRange(items);
        }
    }
}
