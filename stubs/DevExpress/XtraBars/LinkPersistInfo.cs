// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraBars
{
    /// <summary>Link of an item on a bar, sub item or popup menu.</summary>
    public class LinkPersistInfo
    {
        /// <summary>Link to the item.</summary>
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        /// <summary>Link to the item; beginGroup puts a separator before it.</summary>
        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        internal BarItem Item { get; }
        internal bool BeginGroup { get; }
    }
}
