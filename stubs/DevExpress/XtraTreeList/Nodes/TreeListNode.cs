// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>Node of a TreeList, bound to one object of the data source.</summary>
    public class TreeListNode
    {
        internal readonly List<TreeListNode> m_Nodes = new List<TreeListNode>();

        internal TreeListNode(TreeList treeList, object data)
        {
            TreeList = treeList;
            Data = data;
        }

        internal object Data { get; }
        internal bool Expanded { get; set; }
        internal TreeNode View { get; set; }
        internal List<TreeListNode> Siblings => ParentNode?.m_Nodes ?? TreeList.m_Roots;

        /// <summary>Value of the bound object's property named by the column (or field name).</summary>
        public object GetValue(object column)
        {
            return TreeList.GetItemValue(Data, FieldOf(column));
        }

        /// <summary>Writes the value to the bound object's property named by the column (or field name).</summary>
        public void SetValue(object column, object value)
        {
            TreeList.SetItemValue(this, FieldOf(column), value);
        }

        /// <summary>Parent node, null for a root node.</summary>
        public TreeListNode ParentNode { get; internal set; }

        /// <summary>Previous sibling, or null.</summary>
        public TreeListNode PrevNode
        {
            get
            {
                int i = Siblings.IndexOf(this);
                return i > 0 ? Siblings[i - 1] : null;
            }
        }

        /// <summary>Depth; root nodes are on level 0.</summary>
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        /// <summary>Whether the node has child nodes.</summary>
        public bool HasChildren => m_Nodes.Count > 0;

        /// <summary>Shows the node's children.</summary>
        public void Expand()
        {
            Expanded = true;
            View?.Expand();
        }

        /// <summary>The tree holding the node.</summary>
        public TreeList TreeList { get; }

        private static string FieldOf(object column)
        {
            return column is TreeListColumn col ? col.FieldName : column?.ToString();
        }
    }
}
