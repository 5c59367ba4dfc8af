// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class GetSelectImageEventArgs : EventArgs
    {
        public TreeListNode Node { get; set; }
        public int NodeImageIndex { get; set; }
    }
}
