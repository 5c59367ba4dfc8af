// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    public class TreeListNodesIterator
    {
        public void DoOperation(TreeListOperation op) { throw new NotImplementedException(); }
    }
}
