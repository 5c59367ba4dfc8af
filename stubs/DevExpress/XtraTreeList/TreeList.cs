// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        public TreeListOptionsBehavior OptionsBehavior { get; set; }
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; set; }
        public TreeListOptionsNavigation OptionsNavigation { get; set; }
        public TreeListOptionsMenu OptionsMenu { get; set; }
        public OptionsLayoutBase OptionsLayout { get; set; }
        public event GetSelectImageEventHandler GetSelectImage;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public TreeListNode FocusedNode { get; set; }
        public TreeListHitInfo CalcHitInfo(Point p) { throw new NotImplementedException(); }
        public void SetNodeIndex(TreeListNode n, int i) { throw new NotImplementedException(); }
        public int GetNodeIndex(TreeListNode n) { throw new NotImplementedException(); }
        public bool MoveNode(TreeListNode n, TreeListNode parent, bool b) { throw new NotImplementedException(); }
        public bool MoveNode(TreeListNode n, TreeListNode parent, bool b, int index) { throw new NotImplementedException(); }
        public void ClearSorting() { throw new NotImplementedException(); }
        public void BeginUpdate() { throw new NotImplementedException(); }
        public void EndUpdate() { throw new NotImplementedException(); }
        public void ClearNodes() { throw new NotImplementedException(); }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public object RootValue { get; set; }
        public void ForceInitialize() { throw new NotImplementedException(); }
        public void ExpandAll() { throw new NotImplementedException(); }
        public void BeginSort() { throw new NotImplementedException(); }
        public void EndSort() { throw new NotImplementedException(); }
        public void MoveFirst() { throw new NotImplementedException(); }
        public object SelectImageList { get; set; }
        public TreeListNodesIterator NodesIterator { get; set; }
        public void CloseEditor() { throw new NotImplementedException(); }
        public void EndCurrentEdit() { throw new NotImplementedException(); }
        public TreeListNode FindNodeByKeyID(object key) { throw new NotImplementedException(); }
        public void SetFocusedNode(TreeListNode n) { throw new NotImplementedException(); }
        public TreeListNode GetNodeByVisibleIndex(int i) { throw new NotImplementedException(); }
        public TreeListColumnCollection Columns { get; set; }
        public RepositoryItemCollection RepositoryItems { get; set; }
        public object MenuManager { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
