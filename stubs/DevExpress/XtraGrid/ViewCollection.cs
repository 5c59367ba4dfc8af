// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>The views a grid control holds.</summary>
    public class ViewCollection
    {
        private readonly List<BaseView> m_Items = new List<BaseView>();

        /// <summary>Adds several views.</summary>
        public void AddRange(params BaseView[] items)
        {
            m_Items.AddRange(items);
        }
    }
}
