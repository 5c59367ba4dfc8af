// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    /// <summary>Visits the nodes of a TreeList.</summary>
    public class TreeListNodesIterator
    {
        private readonly TreeList m_TreeList;

        internal TreeListNodesIterator(TreeList treeList)
        {
            m_TreeList = treeList;
        }

        /// <summary>Runs the operation on every node, parents before children, in tree order.</summary>
        public void DoOperation(TreeListOperation op)
        {
            foreach (var node in m_TreeList.AllNodes())
                op.Execute(node);
        }
    }
}
