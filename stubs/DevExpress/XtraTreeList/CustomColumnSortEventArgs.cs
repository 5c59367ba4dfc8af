// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Data of CustomColumnSort: the handler compares Node1 with Node2 into Result.</summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        public TreeListNode Node1 { get; set; }
        public TreeListNode Node2 { get; set; }
        public int Result { get; set; }
    }
}
