// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>What lies under a point of a TreeList.</summary>
    public class TreeListHitInfo
    {
        /// <summary>Node under the point, or null.</summary>
        public TreeListNode Node { get; internal set; }
    }
}
