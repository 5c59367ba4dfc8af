// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Tree of the objects of a data source, linked by KeyFieldName/ParentFieldName, shown in a tree view; the
    /// node text is the values of the visible columns.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        internal readonly List<TreeListNode> m_Roots = new List<TreeListNode>();
        private readonly TreeView m_View = new TreeView();
        private object m_DataSource;
        private IBindingList m_BoundList;
        private string m_KeyFieldName;
        private string m_ParentFieldName;
        private object m_RootValue;
        private object m_SelectImageList;
        private TreeListNode m_Focused;
        private TreeListNode m_EditNode;
        private int m_UpdateCount;
        private int m_SortCount;
        private bool m_Dirty;
        private bool m_Syncing;
        private bool m_Built;

        /// <summary>Creates the tree.</summary>
        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            NodesIterator = new TreeListNodesIterator(this);
            m_View.Dock = DockStyle.Fill;
            m_View.HideSelection = false;
            m_View.LabelEdit = true;
            m_View.AllowDrop = true;
            m_View.AfterSelect += (s, e) =>
            {
                if (!m_Syncing)
                    SetFocus(e.Node?.Tag as TreeListNode);
            };
            m_View.AfterExpand += (s, e) => SetExpanded(e.Node, true);
            m_View.AfterCollapse += (s, e) => SetExpanded(e.Node, false);
            m_View.BeforeLabelEdit += (s, e) =>
            {
                // In-place editing is allowed only while exactly one column is visible, because
                // each node shows all its column values as one label. DevExpress's TreeList
                // instead edits each cell with its own column editor.
                e.CancelEdit = !OptionsBehavior.Editable || VisibleColumns().Count != 1;
                m_EditNode = e.CancelEdit ? null : e.Node.Tag as TreeListNode;
                var edit = VisibleColumns().FirstOrDefault()?.ColumnEdit as RepositoryItemTextEdit;
                foreach (var box in m_View.Controls.OfType<TextBox>())
                    box.MaxLength = edit != null && edit.MaxLength > 0 ? edit.MaxLength : 32767;
            };
            m_View.AfterLabelEdit += View_AfterLabelEdit;
            m_View.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F2)
                    m_View.SelectedNode?.BeginEdit();
            };
            m_View.DoubleClick += (s, e) => OnDoubleClick(e);
            m_View.ItemDrag += (s, e) =>
            {
                if (OptionsDragAndDrop.DragNodesMode != DragNodesMode.None && (e.Item as TreeNode)?.Tag is TreeListNode node)
                    m_View.DoDragDrop(new DataObject(node), DragDropEffects.Move);
            };
            m_View.DragEnter += (s, e) => OnDragEnter(e);
            m_View.DragOver += (s, e) => OnDragOver(e);
            m_View.DragDrop += (s, e) => OnDragDrop(e);
            m_View.DragLeave += (s, e) => OnDragLeave(e);
            Controls.Add(m_View);
        }

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        /// <summary>
        /// OptionsNavigation, OptionsMenu, OptionsLayout and OptionsBehavior.EditorShowMode are
        /// stored but never read here, so setting them changes nothing. DevExpress's TreeList
        /// applies these options to navigation, menus, layout and editor display.
        /// </summary>
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public OptionsLayoutBase OptionsLayout { get; } = new OptionsLayoutBase();

        /// <summary>Asks the image index of a node from SelectImageList.</summary>
        public event GetSelectImageEventHandler GetSelectImage;

        /// <summary>Raised when FocusedNode changes.</summary>
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        /// <summary>Compares sibling nodes when the nodes are sorted.</summary>
        public event CustomColumnSortEventHandler CustomColumnSort;

        /// <summary>The focused (selected) node.</summary>
        public TreeListNode FocusedNode
        {
            get { return m_Focused; }
            set { SetFocus(value); }
        }

        /// <summary>List (a BindingList) of the objects shown; list changes are shown.</summary>
        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                if (m_BoundList != null)
                    m_BoundList.ListChanged -= BoundList_ListChanged;
                m_DataSource = value;
                m_BoundList = value as IBindingList;
                if (m_BoundList != null)
                    m_BoundList.ListChanged += BoundList_ListChanged;
                Rebuild();
            }
        }

        /// <summary>Property holding each object's key.</summary>
        public string KeyFieldName
        {
            get { return m_KeyFieldName; }
            set { m_KeyFieldName = value; RebuildIfBound(); }
        }

        /// <summary>Property holding the key of each object's parent.</summary>
        public string ParentFieldName
        {
            get { return m_ParentFieldName; }
            set { m_ParentFieldName = value; RebuildIfBound(); }
        }

        /// <summary>Parent value of the root nodes.</summary>
        public object RootValue
        {
            get { return m_RootValue; }
            set { m_RootValue = value; RebuildIfBound(); }
        }

        /// <summary>Image list (an ImageList) of the node images.</summary>
        public object SelectImageList
        {
            get { return m_SelectImageList; }
            set
            {
                m_SelectImageList = value;
                m_View.ImageList = value as ImageList;
                RefreshTexts();
            }
        }

        /// <summary>Visits all nodes.</summary>
        public TreeListNodesIterator NodesIterator { get; }

        public TreeListColumnCollection Columns { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// MenuManager is only stored in this stub and nothing reads it. DevExpress's TreeList uses
        /// it for its menus.
        /// </summary>
        public object MenuManager { get; set; }

        /// <summary>Node under the point (client coordinates).</summary>
        public TreeListHitInfo CalcHitInfo(Point p)
        {
            var viewNode = m_View.GetNodeAt(m_View.PointToClient(PointToScreen(p)));
            return new TreeListHitInfo { Node = viewNode?.Tag as TreeListNode };
        }

        /// <summary>Puts the node at the index among its siblings.</summary>
        public void SetNodeIndex(TreeListNode n, int i)
        {
            var siblings = n.Siblings;
            siblings.Remove(n);
            siblings.Insert(Math.Max(0, Math.Min(i, siblings.Count)), n);
            Changed();
        }

        /// <summary>Index of the node among its siblings.</summary>
        public int GetNodeIndex(TreeListNode n)
        {
            return n.Siblings.IndexOf(n);
        }

        /// <summary>Moves the node under the parent (null: root); modifySource writes the new parent key to the object.</summary>
        public bool MoveNode(TreeListNode n, TreeListNode parent, bool b)
        {
            return MoveNode(n, parent, b, -1);
        }

        /// <summary>Moves the node under the parent at the index; modifySource writes the new parent key to the object.</summary>
        public bool MoveNode(TreeListNode n, TreeListNode parent, bool b, int index)
        {
            if (n == null || IsInSubtree(parent, n))
                return false;
            n.Siblings.Remove(n);
            Attach(n, parent, index);
            if (b)
                SetItemValue(n, ParentFieldName, parent != null ? GetItemValue(parent.Data, KeyFieldName) : RootValue);
            Changed();
            return true;
        }

        /// <summary>Removes the sort order of all columns; the nodes keep their order.</summary>
        public void ClearSorting()
        {
            foreach (var col in Columns.m_Items)
                col.ClearSortOrder();
        }

        /// <summary>Defers showing changes until EndUpdate.</summary>
        public void BeginUpdate()
        {
            m_UpdateCount++;
        }

        /// <summary>Shows the changes made since BeginUpdate.</summary>
        public void EndUpdate()
        {
            if (m_UpdateCount > 0)
                m_UpdateCount--;
            if (m_UpdateCount == 0)
            {
                if (m_Dirty)
                    Sync();
                else
                    RefreshTexts();
            }
        }

        /// <summary>Removes all nodes.</summary>
        public void ClearNodes()
        {
            m_Roots.Clear();
            SetFocus(null);
            Changed();
        }

        /// <summary>Builds the nodes from the data source if not done yet.</summary>
        public void ForceInitialize()
        {
            if (!m_Built)
                Rebuild();
        }

        /// <summary>Expands all nodes.</summary>
        public void ExpandAll()
        {
            foreach (var node in AllNodes())
                node.Expanded = true;
            Changed();
        }

        /// <summary>Defers sorting until EndSort.</summary>
        public void BeginSort()
        {
            m_SortCount++;
        }

        /// <summary>Sorts the nodes by the columns' sort order.</summary>
        public void EndSort()
        {
            if (m_SortCount > 0)
                m_SortCount--;
            if (m_SortCount == 0)
                ApplySort();
        }

        /// <summary>Focuses the first node.</summary>
        public void MoveFirst()
        {
            SetFocus(m_Roots.FirstOrDefault());
        }

        /// <summary>Ends in-place editing, keeping the typed text.</summary>
        public void CloseEditor()
        {
            m_EditNode?.View?.EndEdit(false);
        }

        /// <summary>Ends editing and shows the current values of the objects.</summary>
        public void EndCurrentEdit()
        {
            CloseEditor();
            if (m_UpdateCount == 0)
                RefreshTexts();
            else
                m_Dirty = true;
        }

        /// <summary>Node whose key equals the key, or null.</summary>
        public TreeListNode FindNodeByKeyID(object key)
        {
            return AllNodes().FirstOrDefault(n => SameKey(GetItemValue(n.Data, KeyFieldName), key));
        }

        /// <summary>Focuses the node.</summary>
        public void SetFocusedNode(TreeListNode n)
        {
            SetFocus(n);
        }

        /// <summary>The i-th node shown (children of expanded nodes only), or null.</summary>
        public TreeListNode GetNodeByVisibleIndex(int i)
        {
            var shown = new List<TreeListNode>();
            Walk(m_Roots, shown, true);
            return i >= 0 && i < shown.Count ? shown[i] : null;
        }

        /// <summary>Begins designer initialization.</summary>
        public void BeginInit() { }

        /// <summary>Ends designer initialization.</summary>
        public void EndInit() { }

        internal List<TreeListNode> AllNodes()
        {
            var all = new List<TreeListNode>();
            Walk(m_Roots, all, false);
            return all;
        }

        internal object GetItemValue(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field))
                return null;
            return TypeDescriptor.GetProperties(item)[field]?.GetValue(item);
        }

        internal void SetItemValue(TreeListNode node, string field, object value)
        {
            var prop = string.IsNullOrEmpty(field) ? null : TypeDescriptor.GetProperties(node.Data)[field];
            if (prop == null || prop.IsReadOnly)
                return;
            var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            if (value != null && !type.IsInstanceOfType(value))
            {
                var converter = TypeDescriptor.GetConverter(type);
                value = converter.CanConvertFrom(value.GetType())
                    ? converter.ConvertFrom(null, CultureInfo.InvariantCulture, value)
                    : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            prop.SetValue(node.Data, value);
            if (node.View != null && m_UpdateCount == 0)
                node.View.Text = NodeText(node);
        }

        internal void RefreshTexts()
        {
            foreach (var node in AllNodes())
            {
                if (node.View != null)
                {
                    node.View.Text = NodeText(node);
                    SetImage(node);
                }
            }
        }

        internal void OnSortChanged()
        {
            if (m_SortCount == 0)
                ApplySort();
        }

        /// <summary>Stops listening to the data source.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_BoundList != null)
                m_BoundList.ListChanged -= BoundList_ListChanged;
            base.Dispose(disposing);
        }

        private void RebuildIfBound()
        {
            if (m_DataSource != null)
                Rebuild();
        }

        private void Rebuild()
        {
            var focusedKey = m_Focused != null ? GetItemValue(m_Focused.Data, KeyFieldName) : null;
            m_Roots.Clear();
            var nodes = new List<TreeListNode>();
            var byKey = new Dictionary<object, TreeListNode>();
            if (m_DataSource is IEnumerable items)
            {
                foreach (var item in items)
                {
                    var node = new TreeListNode(this, item);
                    nodes.Add(node);
                    var key = GetItemValue(item, KeyFieldName);
                    if (key != null && !byKey.ContainsKey(key))
                        byKey.Add(key, node);
                }
            }
            foreach (var node in nodes)
                Attach(node, FindParent(node, byKey), -1);
            m_Built = m_DataSource != null;
            SortNodes();
            var old = m_Focused;
            var focus = focusedKey != null ? nodes.FirstOrDefault(n => SameKey(GetItemValue(n.Data, KeyFieldName), focusedKey)) : null;
            m_Focused = focus ?? m_Roots.FirstOrDefault();
            Changed();
            if (m_Focused != old)
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs());
        }

        private TreeListNode FindParent(TreeListNode node, Dictionary<object, TreeListNode> byKey)
        {
            var parentKey = GetItemValue(node.Data, ParentFieldName);
            if (parentKey == null || SameKey(parentKey, RootValue) || !byKey.TryGetValue(parentKey, out var parent))
                return null;
            return IsInSubtree(parent, node) ? null : parent;
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex >= 0 && e.NewIndex < m_BoundList.Count)
            {
                var node = new TreeListNode(this, m_BoundList[e.NewIndex]);
                var byKey = AllNodes().Where(n => GetItemValue(n.Data, KeyFieldName) != null)
                    .GroupBy(n => GetItemValue(n.Data, KeyFieldName)).ToDictionary(g => g.Key, g => g.First());
                Attach(node, FindParent(node, byKey), -1);
                ApplySort();
            }
            else if (e.ListChangedType == ListChangedType.ItemChanged)
                EndCurrentEdit();
            else
                Rebuild();
        }

        private void Attach(TreeListNode node, TreeListNode parent, int index)
        {
            node.ParentNode = parent;
            var list = parent?.m_Nodes ?? m_Roots;
            list.Insert(index < 0 || index > list.Count ? list.Count : index, node);
        }

        private static bool IsInSubtree(TreeListNode node, TreeListNode root)
        {
            for (var p = node; p != null; p = p.ParentNode)
            {
                if (p == root)
                    return true;
            }
            return false;
        }

        private static bool SameKey(object a, object b)
        {
            return Equals(a, b) || (a != null && b != null && a.ToString() == b.ToString());
        }

        private static void Walk(List<TreeListNode> nodes, List<TreeListNode> result, bool shownOnly)
        {
            foreach (var node in nodes)
            {
                result.Add(node);
                if (!shownOnly || node.Expanded)
                    Walk(node.m_Nodes, result, shownOnly);
            }
        }

        private List<TreeListColumn> VisibleColumns()
        {
            return Columns.m_Items.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        }

        private string NodeText(TreeListNode node)
        {
            // The visible columns' values are joined into one node label with " | " between them,
            // in VisibleIndex order. DevExpress's TreeList draws each column's value in its own
            // cell.
            return string.Join(" | ", VisibleColumns().Select(c => Convert.ToString(node.GetValue(c), CultureInfo.CurrentCulture)));
        }

        private void SetImage(TreeListNode node)
        {
            if (GetSelectImage == null)
                return;
            var e = new GetSelectImageEventArgs { Node = node, NodeImageIndex = -1 };
            GetSelectImage(this, e);
            node.View.ImageIndex = e.NodeImageIndex;
            node.View.SelectedImageIndex = e.NodeImageIndex;
        }

        private void ApplySort()
        {
            SortNodes();
            Changed();
        }

        private void SortNodes()
        {
            // Only the first column found with a sort order is used, so sorting by several columns
            // at once is not reproduced. DevExpress's TreeList sorts by each sorted column in
            // turn.
            var col = Columns.m_Items.FirstOrDefault(c => c.SortOrder != SortOrder.None);
            if (col != null || CustomColumnSort != null)
                Sort(m_Roots, Comparer<TreeListNode>.Create((a, b) => Compare(a, b, col)));
        }

        private static void Sort(List<TreeListNode> nodes, IComparer<TreeListNode> comparer)
        {
            var sorted = nodes.OrderBy(n => n, comparer).ToList();
            nodes.Clear();
            nodes.AddRange(sorted);
            foreach (var node in nodes)
                Sort(node.m_Nodes, comparer);
        }

        private int Compare(TreeListNode a, TreeListNode b, TreeListColumn col)
        {
            if (CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs { Node1 = a, Node2 = b };
                CustomColumnSort(this, e);
                if (e.Result != 0 || col == null)
                    return e.Result;
            }
            int result = Comparer.Default.Compare(a.GetValue(col), b.GetValue(col));
            return col.SortOrder == SortOrder.Descending ? -result : result;
        }

        private void Changed()
        {
            if (m_UpdateCount > 0)
                m_Dirty = true;
            else
                Sync();
        }

        private void Sync()
        {
            CloseEditor();
            m_Syncing = true;
            m_View.BeginUpdate();
            try
            {
                m_View.Nodes.Clear();
                AddViews(m_View.Nodes, m_Roots);
                m_View.SelectedNode = m_Focused?.View;
            }
            finally
            {
                m_View.EndUpdate();
                m_Syncing = false;
                m_Dirty = false;
            }
        }

        private void AddViews(TreeNodeCollection target, List<TreeListNode> nodes)
        {
            foreach (var node in nodes)
            {
                node.View = new TreeNode(NodeText(node)) { Tag = node };
                SetImage(node);
                target.Add(node.View);
                AddViews(node.View.Nodes, node.m_Nodes);
                if (node.Expanded)
                    node.View.Expand();
            }
        }

        private void SetFocus(TreeListNode node)
        {
            if (node == m_Focused)
                return;
            m_Focused = node;
            if (!m_Syncing && (node == null || node.View?.TreeView == m_View) && m_View.SelectedNode != node?.View)
            {
                m_Syncing = true;
                m_View.SelectedNode = node?.View;
                m_Syncing = false;
            }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs());
        }

        private void SetExpanded(TreeNode view, bool expanded)
        {
            if (!m_Syncing && view.Tag is TreeListNode node)
                node.Expanded = expanded;
        }

        private void View_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            var node = m_EditNode;
            m_EditNode = null;
            var col = VisibleColumns().FirstOrDefault();
            if (e.Label == null || node == null || col == null)
                return;
            try
            {
                SetItemValue(node, col.FieldName, e.Label);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is NotSupportedException)
            {
                e.CancelEdit = true;
            }
        }
    }
}
