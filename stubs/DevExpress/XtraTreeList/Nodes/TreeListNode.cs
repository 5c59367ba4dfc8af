// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        public object GetValue(object column) { throw new NotImplementedException(); }
        public void SetValue(object column, object value) { throw new NotImplementedException(); }
        public TreeListNode ParentNode { get; set; }
        public TreeListNode PrevNode { get; set; }
        public int Level { get; set; }
        public bool HasChildren { get; set; }
        public void Expand() { throw new NotImplementedException(); }
        public TreeList TreeList { get; set; }
    }
}
