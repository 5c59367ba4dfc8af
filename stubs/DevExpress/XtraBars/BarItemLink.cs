// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraBars
{
    /// <summary>Link of an item in a popup menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        /// <summary>The linked item.</summary>
        public BarItem Item { get; }
    }
}
