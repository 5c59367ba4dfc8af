/*
 * Shows a project's drawings as a tree of folders, drawings and sheets, and lets the user
 * rearrange and edit them or, in SelectDrawing mode, pick one drawing. The constructor builds a
 * DrawingsTree for the chosen mode and derives the read-only state from the action's lock. The
 * Load handler then binds the tree's BindingNodes to the tree list through RefreshTree and applies
 * the mode-specific behaviour last. Toolbar handlers first commit any open cell edit with
 * PostChanges. Those that hand work to other operations save the tree before and reload it
 * afterwards. Drag-and-drop and the move buttons reposition nodes in place and then call Renumber.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using exnLib;
using ILVSLib;
using ILVSLib.Notifications;
using HostServices;
using ILStandardLIB;
using VectorDraw.Professional.vdObjects;
using DevExpress.XtraEditors;

namespace miraRix
{
  public partial class DrawingsTreeFrm : ilFormDialog
  {
    /// <summary>
    /// Set in the Load handler from IndexOfKey, which gives -1 for a missing key;
    /// TlDrawings_GetSelectImage reads them for each node.
    /// </summary>
    private int m_FolderImgId;
    private int m_DrawingImgId;
    private int m_SheetImgId;

    /// <summary>
    /// Supplies the project, operation id and lock state, and receives the chosen DrawingId in
    /// selection mode.
    /// </summary>
    private EditDrawingsTreeAction m_Action;
    private DrawingsTreeMode m_DrawingsTreeMode;

    /// <summary>
    /// Expression-bodied, so MainOps.MainFrmOperations is read anew on each access; only the sheet
    /// branch of delete uses it.
    /// </summary>
    private IMainFrmOperations m_MainFrmOps => MainOps.MainFrmOperations;

    /// <summary>
    /// Leaves m_Action and m_DrawingsTree unset, yet the Load handler and the toolbar handlers read
    /// both, so working instances come from the other constructor.
    /// </summary>
    public DrawingsTreeFrm()
    {
      InitializeComponent();
    }

    public DrawingsTree m_DrawingsTree;

    public DrawingsTreeFrm(EditDrawingsTreeAction action, DrawingsTreeMode drawingsTreeMode) : base(action.OperationId)
    {
      InitializeComponent();

      m_Action = action;

      m_DrawingsTreeMode = drawingsTreeMode;

      // Its BindingNodes becomes the tree list's data source in RefreshTree, and the handlers call
      // its Save and Refresh around operations that change stored data.
      m_DrawingsTree = new DrawingsTree(m_Action.Proj, m_DrawingsTreeMode);

      if (m_Action != null)
      {
        // Selection mode only reads, so only the editing modes hand the tree's UserEditingData to
        // the action's locking.
        if (m_DrawingsTreeMode != DrawingsTreeMode.SelectDrawing)
          m_Action.PassLockingInfo(m_DrawingsTree.UserEditingData);

        // Without the data lock the form is read-only, and SetButtons then disables every bar
        // item.
        FrmIsReadOnly = !m_Action.DataLocked;
      }
      AdjustStandardButtonsPositions(true, true);

      // init only configures the tree list and wires events; data is bound later, in the Load
      // handler.
      init();
    }
    
    public override void SetControlsLayoutVersion()
    {
      base.SetControlsLayoutVersion();

      FrmLayoutVersion = "D44B3B70-368D-47CB-9C93-A9DECD4907F4";
      tlDrawings.OptionsLayout.LayoutVersion = "C17DE7E7-4CFC-4C90-8B3A-162206DD0202";
    }

    public override void ExportFormToXLS(string XLSFilename)
    {
      ilLIB.ExportFormControls(XLSFilename, this, bmDrawingsTree);
    }

    /// <summary>
    /// Runs last in the Load handler. With CancelButton cleared in the editing modes, Escape no
    /// longer clicks the cancel button, and closing through OK goes via the save path in
    /// btnOk_Click.
    /// </summary>
    private void PrepareForm()
    {
      if (m_Action.DrawingsTreeMode == DrawingsTreeMode.SelectDrawing)
      {
        bmDrawingsTree.Bars["Tools"].Visible = false;
        tlDrawings.DoubleClick += new System.EventHandler(this.tlDrawings_DoubleClick);
        tlDrawings.OptionsBehavior.Editable = false;
        btnOk.Enabled = true;
      }
      else
      {
        tlDrawings.OptionsBehavior.Editable = true;
        CancelButton = null;
      }

    }

    private void init()
    {
      var currentCursor = Cursor.Current;
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        // One node per drag; the DragOver and DragDrop handlers read it back from e.Data as a
        // TreeListNode.
        tlDrawings.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
        tlDrawings.OptionsNavigation.EnterMovesNextColumn = true;
        tlDrawings.OptionsNavigation.AutoMoveRowFocus = true;
        tlDrawings.OptionsNavigation.UseTabKey = true;
        tlDrawings.DragDrop += new DragEventHandler(TlDrawings_DragDrop);
        tlDrawings.DragOver += new DragEventHandler(TlDrawings_DragOver);
        tlDrawings.GetSelectImage += new GetSelectImageEventHandler(TlDrawings_GetSelectImage);
        tlDrawings.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(TlDrawings_FocusedNodeChanged);
      }
      finally
      {
        Cursor.Current = currentCursor;
      }
    }

    private void TlDrawings_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
    {
      SetButtons();
    }

    /// <summary>
    /// Recomputed on focus changes, after Shown and after every reload. Add folder stays enabled,
    /// the move buttons need a focused folder, and add drawing and delete need at least one bound
    /// node. Export, replace and edit props need a focused drawing, and add sheet also needs the
    /// Drawings or MainDrawings mode. Example: with a sheet focused in Drawings mode, edit props
    /// and add sheet are disabled, although their handlers would resolve a sheet to its drawing.
    /// </summary>
    private void SetButtons()
    {
      if (FrmIsReadOnly)
      {
        foreach (var item in bmDrawingsTree.Items)
          ((BarItem)item).Enabled = false;
      }
      else
      {
        var existingDrawings = m_DrawingsTree.BindingNodes.Count > 0;

        var nodeType = GetNodeType(tlDrawings.FocusedNode);

        bbiAddFolder.Enabled = true;
        bbiMoveLeft.Enabled = (nodeType == DrawingTreeNodeType.Folder);
        bbiMoveRight.Enabled = (nodeType == DrawingTreeNodeType.Folder);
        bbiAddDrawing.Enabled = existingDrawings;
        bbiExport.Enabled = (nodeType == DrawingTreeNodeType.Drawing);
        bbiReplace.Enabled = bbiExport.Enabled;
        bbiEdit__DrawingProperties.Enabled = bbiExport.Enabled;
        bbiAddSheet.Enabled = bbiEdit__DrawingProperties.Enabled && (m_DrawingsTreeMode == DrawingsTreeMode.Drawings || m_DrawingsTreeMode == DrawingsTreeMode.MainDrawings);
        bbiDeleteX.Enabled = existingDrawings;
      }
    }

    /// <summary>
    /// A null node maps to the cast value -1 rather than throwing, so callers can pass FocusedNode
    /// when nothing is focused.
    /// </summary>
    private DrawingTreeNodeType GetNodeType(TreeListNode node)
    {
      if (node != null)
        return (DrawingTreeNodeType)node.GetValue(tlcType);
      else
        return (DrawingTreeNodeType)(-1);
    }

    /// <summary>
    /// Sheet and MainSheet share one image; any other type leaves NodeImageIndex as the event
    /// supplied it.
    /// </summary>
    private void TlDrawings_GetSelectImage(object sender, GetSelectImageEventArgs e)
    {
      var nodeType = GetNodeType(e.Node);
      switch (nodeType)
      {
        case DrawingTreeNodeType.Drawing:
          e.NodeImageIndex = m_DrawingImgId;
          break;
        case DrawingTreeNodeType.Sheet:
        case DrawingTreeNodeType.MainSheet:
          e.NodeImageIndex = m_SheetImgId;
          break;
        case DrawingTreeNodeType.Folder:
          e.NodeImageIndex = m_FolderImgId;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Allows a move whenever the cursor is over a node other than the dragged one; type rules are
    /// checked only at drop time in TlDrawings_DragDrop.
    /// </summary>
    private DragDropEffects GetDragDropEffect(TreeList tl, TreeListNode dragNode)
    {
      Point p = tl.PointToClient(Control.MousePosition);
      TreeListNode dropNode = tl.CalcHitInfo(p).Node;

      if ((dragNode != null) && (dropNode != null) && (dragNode != dropNode))
        return DragDropEffects.Move;

      return DragDropEffects.None;
    }

    private void TlDrawings_DragOver(object sender, DragEventArgs e)
    {
      TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
      e.Effect = GetDragDropEffect(sender as TreeList, dragNode);
    }

    /// <summary>
    /// Sorting is cleared first so the Pos sort does not undo the indexes set here. Within one
    /// parent, the node takes the target's index whatever its type. Across parents, anything
    /// involving a sheet is refused. Same-type nodes join the target's parent at the target's
    /// index, and a drawing dropped on a folder becomes that folder's first child. Example: drawing
    /// A in folder F1 dropped on drawing B at index 2 in F2 ends up under F2 at index 2.
    /// </summary>
    private void TlDrawings_DragDrop(object sender, DragEventArgs e)
    {
      tlDrawings.ClearSorting();
      TreeList tl = sender as TreeList;
      Point p = tl.PointToClient(new Point(e.X, e.Y));
      TreeListNode nodeToMove = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
      TreeListNode dropTarget = tl.CalcHitInfo(p).Node;
      var ok = true;

      if (nodeToMove.ParentNode == dropTarget.ParentNode)
        tl.SetNodeIndex(nodeToMove, tl.GetNodeIndex(dropTarget));
      else
      {
        var dragNodeType = GetNodeType(nodeToMove);
        var targetNodeType = GetNodeType(dropTarget);

        if (dragNodeType == DrawingTreeNodeType.MainSheet || dragNodeType == DrawingTreeNodeType.Sheet || targetNodeType == DrawingTreeNodeType.MainSheet || targetNodeType == DrawingTreeNodeType.Sheet)
          ok = false;
        else
        {
          if (dragNodeType == targetNodeType)
          {
            tl.MoveNode(nodeToMove, dropTarget.ParentNode, true);
            tl.SetNodeIndex(nodeToMove, tl.GetNodeIndex(dropTarget));
          }
          else if (dragNodeType == DrawingTreeNodeType.Drawing && targetNodeType == DrawingTreeNodeType.Folder)
          {
            tl.MoveNode(nodeToMove, dropTarget, true);
            tl.SetNodeIndex(nodeToMove, 0);
          }
          else
            ok = false;
        }
      }
      // Effect None keeps the tree list from running its own move on top of the one done above;
      // positions are rewritten only for accepted drops.
      e.Effect = DragDropEffects.None;

      if (ok)
        Renumber();
    }

    /// <summary>
    /// Unbinds and clears before rebinding so nodes are rebuilt from the current BindingNodes.
    /// Nodes whose ParentId equals the project GID become top-level, because that GID is the
    /// RootValue. ForceInitialize creates the nodes so the Pos sort and ExpandAll have something to
    /// act on. The finally block ends the update and refreshes buttons even if binding throws.
    /// </summary>
    private void RefreshTree()
    {
      var currentCursor = Cursor.Current;
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        tlDrawings.BeginUpdate();

        ilUIUtils.AssignDataSource(tlDrawings, null);

        tlDrawings.ClearNodes();

        tlDrawings.KeyFieldName = tlcId.FieldName;
        tlDrawings.ParentFieldName = tlcParentId.FieldName;

        tlDrawings.RootValue = m_Action.Proj.ProjGID;

        ilUIUtils.AssignDataSource(tlDrawings, m_DrawingsTree.BindingNodes);

        tlDrawings.ForceInitialize();

        SortTree();

        tlDrawings.ExpandAll();
      }
      finally
      {
        tlDrawings.EndUpdate();
        Cursor.Current = currentCursor;
        SetButtons();
      }
    }

    /// <summary>
    /// Orders siblings by Pos; handlers that reposition nodes clear this sort, and it is reapplied
    /// only by the next RefreshTree.
    /// </summary>
    private void SortTree()
    {
      tlDrawings.BeginSort();
      tlcPos.SortOrder = SortOrder.Ascending;
      tlDrawings.EndSort();
    }

    private void DrawingsTreeFrm_Shown(object sender, System.EventArgs e)
    {
      tlDrawings.MoveFirst();
      SetButtons();
    }

    /// <summary>
    /// Images must be loaded into the bar manager's list before their indexes are looked up and
    /// before RefreshTree triggers image requests. The technical columns are then kept out of the
    /// column customization form, and the edit modes warn when data cannot be edited. PrepareForm
    /// comes last so the mode settings win over the restored layout.
    /// </summary>
    private void DrawingsTreeFrm_Load(object sender, System.EventArgs e)
    {
      ilLIB.RestoreControlLayout(this);
      tlDrawings.OptionsMenu.ShowExpandCollapseItems = false;
      PrepareControls(bmDrawingsTree);
      ilStandardLIB.RsrcMngr.LoadImages((ImageList)bmDrawingsTree.Images, "FolderDrawing_16;DrawingNode_16;SheetNode_16");
      m_FolderImgId = ((ImageList)(bmDrawingsTree.Images)).Images.IndexOfKey("FolderDrawing_16");
      m_DrawingImgId = ((ImageList)(bmDrawingsTree.Images)).Images.IndexOfKey("DrawingNode_16");
      m_SheetImgId = ((ImageList)(bmDrawingsTree.Images)).Images.IndexOfKey("SheetNode_16");
      tlDrawings.SelectImageList = bmDrawingsTree.Images;
      RefreshTree();
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;


      tlcId.OptionsColumn.ShowInCustomizationForm = false;
      tlcOriginalPath.OptionsColumn.ShowInCustomizationForm = false;
      tlcParentId.OptionsColumn.ShowInCustomizationForm = false;
      tlcPos.OptionsColumn.ShowInCustomizationForm = false;
      tlcType.OptionsColumn.ShowInCustomizationForm = false;

      if (m_Action != null)
      {
        if (m_Action.DrawingsTreeMode != DrawingsTreeMode.SelectDrawing)
          m_Action.WarnIfDataNotEditable();
      }

      PrepareForm();
    }

    /// <summary>
    /// Pairs with RestoreControlLayout in the Load handler.
    /// </summary>
    private void DrawingsTreeFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
      ilLIB.SaveControlLayout(this);
    }

    /// <summary>
    /// Runs RenumberDrawingsNodes over the nodes through the tree's NodesIterator, with the tree
    /// list inside BeginUpdate/EndUpdate; the cursor is reset to Default, not to the previous one.
    /// </summary>
    private void Renumber()
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        RenumberDrawingsNodes renumberNodes = new RenumberDrawingsNodes(this);
        tlDrawings.BeginUpdate();
        tlDrawings.NodesIterator.DoOperation(renumberNodes);
        tlDrawings.EndUpdate();
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// CloseEditor commits the open cell editor (Description, at most 100 characters) and
    /// EndCurrentEdit pushes it to the bound nodes, so a following Save or GetValue sees the typed
    /// text.
    /// </summary>
    private void PostChanges()
    {
      tlDrawings.CloseEditor();
      tlDrawings.EndCurrentEdit();
      SetButtons();
    }

    /// <summary>
    /// Only a drawing node counts; its Id text is parsed as a Guid into the action, and setting
    /// DialogResult closes the modal dialog. Otherwise a resource message appears and the dialog
    /// stays open.
    /// </summary>
    private void GetSelection()
    {
      var node = tlDrawings.FocusedNode;
      if (node != null && GetNodeType(node) == DrawingTreeNodeType.Drawing)
      {
        m_Action.DrawingId = new Guid(node.GetValue(tlcId).ToString());
        DialogResult = DialogResult.OK;
      }
      else
        ilLIB.MsgBoxRsrc("NoSelectedDrawing");
    }

    /// <summary>
    /// The designer sets btnOk's DialogResult to None, so the dialog closes only when DialogResult
    /// is set here or in GetSelection.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      if (m_Action.DrawingsTreeMode == DrawingsTreeMode.SelectDrawing)
        GetSelection();
      else
      {
        PostChanges();
        m_DrawingsTree.Save();
        DialogResult = DialogResult.OK;
      }
    }

    private void bbiAddFolder_ItemClick(object sender, ItemClickEventArgs e)
    {
      PostChanges();

      // The new folder is created at root level, since its parent is the project GID that
      // RefreshTree uses as RootValue; focusing it relies on the bound list having produced a node
      // with that key.
      DrawingTreeNode node = m_DrawingsTree.AddNode(DrawingTreeNodeType.Folder, m_Action.Proj.ProjGID);
      node.Descr = ilStandardLIB.RsrcMngr.rsrcGetMessage("NewFolder");
      tlDrawings.FocusedNode = tlDrawings.FindNodeByKeyID(node.Id);

      PostChanges();
    }

    /// <summary>
    /// Only folders below root level can move out. Example: folder X under P, with P under G at
    /// index 1, ends up under G at index 2, right after P. At level 1 the grandparent is null, so X
    /// goes to root level and takes P's ParentId, which is the root value.
    /// </summary>
    private void bbiMoveLeft_ItemClick(object sender, ItemClickEventArgs e)
    {
      PostChanges();
      var focusedNode = tlDrawings.FocusedNode;
      if (focusedNode == null || GetNodeType(focusedNode) != DrawingTreeNodeType.Folder || focusedNode.Level == 0)
        return;

      var grandParentNode = focusedNode.ParentNode.ParentNode;
      var parentId = (grandParentNode != null) ? grandParentNode.GetValue(tlcId) : focusedNode.ParentNode.GetValue(tlcParentId);
      var defaultPos = tlDrawings.GetNodeIndex(focusedNode.ParentNode) + 1;

      tlDrawings.ClearSorting();
      tlDrawings.MoveNode(focusedNode, grandParentNode, true, defaultPos);
      focusedNode.SetValue(tlcParentId, parentId);
      Renumber();
    }

    /// <summary>
    /// A null focus or a non-folder yields a non-folder type and returns; the same happens when
    /// there is no previous sibling folder. Otherwise the folder becomes a child of the sibling
    /// folder just above it, which is expanded to show it.
    /// </summary>
    private void bbiMoveRight_ItemClick(object sender, ItemClickEventArgs e)
    {
      PostChanges();
      var focusedNode = tlDrawings.FocusedNode;
      if (GetNodeType(focusedNode) != DrawingTreeNodeType.Folder)
        return;

      if (GetNodeType(focusedNode.PrevNode) == DrawingTreeNodeType.Folder)
      {
        TreeListNode newParentNode = focusedNode.PrevNode;
        var newParentId = newParentNode.GetValue(tlcId);
        tlDrawings.ClearSorting();
        tlDrawings.MoveNode(focusedNode, newParentNode, true);
        focusedNode.SetValue(tlcParentId, newParentId);
        newParentNode.Expand();
        Renumber();
      }
    }

    private void bbiAddDrawing_ItemClick(object sender, ItemClickEventArgs e)
    {
      PostChanges();

      var focusedNode = tlDrawings.FocusedNode;
      if (focusedNode == null)
        return;

      // The add dialog needs a container id: a focused drawing gives way to its parent, and a
      // focused sheet to its drawing's parent.
      if (GetNodeType(focusedNode) == DrawingTreeNodeType.Drawing)
        focusedNode = focusedNode.ParentNode;
      else if (GetNodeType(focusedNode) == DrawingTreeNodeType.Sheet || GetNodeType(focusedNode) == DrawingTreeNodeType.MainSheet)
        focusedNode = focusedNode.ParentNode.ParentNode;

      // Saved first because AddDrawingsEx works against stored data; with exactly one drawing
      // added the dialog closes with OK, otherwise the tree is reloaded from storage.
      m_DrawingsTree.Save();

      // ExternalDrawings is the fallback for any mode other than MainDrawings and Drawings.
      var drawingsMode = DrawingOperationMode.ExternalDrawings;

      if (m_DrawingsTreeMode == DrawingsTreeMode.MainDrawings)
        drawingsMode = DrawingOperationMode.MainDrawings;
      else if (m_DrawingsTreeMode == DrawingsTreeMode.Drawings)
        drawingsMode = DrawingOperationMode.Drawings;

      List<string> addedDrawings = null;
      if (AddDrawingExFrm.AddDrawingsEx(m_Action.Proj, drawingsMode, new Guid(focusedNode.GetValue(tlcId).ToString()), ref addedDrawings))
      {
        if (addedDrawings != null && addedDrawings.Count == 1)
          DialogResult = System.Windows.Forms.DialogResult.OK;          
        else
        {
          m_DrawingsTree.Refresh(m_DrawingsTreeMode);
          RefreshTree();
        }
      }
      SetButtons();
    }

    /// <summary>
    /// Only drawing nodes export. A missing document row raises an exception, and a row whose
    /// DRNGDoc is null is reported as an external reference. An empty file name from GetDocName
    /// means the save dialog was cancelled.
    /// </summary>
    private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
    {
      PostChanges();
      var nodeType = GetNodeType(tlDrawings.FocusedNode);
      if (nodeType != DrawingTreeNodeType.Drawing) return;

      Guid drawingId = ilLIB.o2g(tlDrawings.FocusedNode.GetValue(tlcId));

      DataTable dtCheck = m_Action.Proj.ProjectDrawingsManagement.LoadDoc(drawingId, true);

      if (dtCheck.Rows.Count == 0)
        ilLIB.ThrowExceptionSNH("Drawing to export not found");

      if (dtCheck.Rows[0]["DRNGDoc"] == System.DBNull.Value)
        ilLIB.MessageExceptionRsrc("DrawingIsExternalReference");

      string filename = exnLibExt.GetDocName(tlDrawings.FocusedNode.GetValue(tlcDescr).ToString(), false, this);
      if (filename == String.Empty)
        return;

      vdDocument doc = m_Action.Proj.ProjectDrawingsManagement.DocFromDB(drawingId);
      doc.SaveAsEx(filename);
    }

    /// <summary>
    /// Sheets resolve to their parent drawing, so properties are always edited per drawing, passed
    /// as the parameter string DrawingGID=&lt;guid&gt;.
    /// </summary>
    private void bbiEdit__DrawingProperties_ItemClick(object sender, ItemClickEventArgs e)
    {
      PostChanges();

      var nodeType = GetNodeType(tlDrawings.FocusedNode);

      if (nodeType != DrawingTreeNodeType.Drawing && nodeType != DrawingTreeNodeType.Sheet && nodeType != DrawingTreeNodeType.MainSheet)
        return;

      Guid drawingId = new Guid(tlDrawings.FocusedNode.GetValue(tlcId).ToString());
      if (nodeType != DrawingTreeNodeType.Drawing)
        drawingId = new Guid(tlDrawings.FocusedNode.ParentNode.GetValue(tlcId).ToString());

      string p = string.Format("DrawingGID={0}", drawingId.ToString());

      DrawingProperties.Edit(OperationId, m_Action.Proj, p);
    }

    /// <summary>
    /// After the user confirms, the replacement must have the same file type as OriginalPath, or a
    /// message quoting both paths is raised. A PDF asks for a page, and a page of 0 or less
    /// cancels; any other file uses page 1.
    /// </summary>
    private void bbiReplace_ItemClick(object sender, ItemClickEventArgs e)
    {
      PostChanges();

      var nodeType = GetNodeType(tlDrawings.FocusedNode);
      if (nodeType != DrawingTreeNodeType.Drawing)
        return;

      if (XtraMessageBox.Show(ilStandardLIB.RsrcMngr.GetStrRsrc("ReplaceDocMsg"), ilStandardLIB.RsrcMngr.GetStrRsrc("ReplaceDrawing"),
            MessageBoxButtons.OKCancel) == DialogResult.Cancel)
        return;

      string OriginalPath = ilLIB.o2s(tlDrawings.FocusedNode.GetValue(tlcOriginalPath));

      string newDocPath = "";
      if ((newDocPath = exnLibExt.GetDocName("", true, this)) == String.Empty)
        return;

      if (exnLibExt.GetFileType(OriginalPath) != exnLibExt.GetFileType(newDocPath))
        ilLIB.MessageException(
          string.Format(ilStandardLIB.RsrcMngr.GetStrRsrc("SelectedFileTypeDiffersFromOriginal"), OriginalPath, newDocPath));

      int page = exnLibExt.FileIsPDF(newDocPath) ? SelectPDFPageFrm.GetPDFPage(newDocPath) : 1;

      if (page <= 0)
        return;

      new DrawingReplace().Execute(m_Action.Proj, ilLIB.o2g(tlDrawings.FocusedNode.GetValue(tlcId)), newDocPath, page);
    }

    /// <summary>
    /// Sheets resolve to their parent drawing like edit props do. The tree is saved before AddSheet
    /// writes. Two notifications then report the changed project documents and ask for the new
    /// sheet to be opened, before the tree is reloaded.
    /// </summary>
    private void bbiAddSheet_ItemClick(object sender, ItemClickEventArgs e)
    {
      PostChanges();

      var nodeType = GetNodeType(tlDrawings.FocusedNode);

      if (nodeType != DrawingTreeNodeType.Drawing && nodeType != DrawingTreeNodeType.Sheet && nodeType != DrawingTreeNodeType.MainSheet)
        return;


      Guid drawingId = new Guid(tlDrawings.FocusedNode.GetValue(tlcId).ToString());
      if (nodeType != DrawingTreeNodeType.Drawing)
        drawingId = new Guid(tlDrawings.FocusedNode.ParentNode.GetValue(tlcId).ToString());

      PostChanges();

      m_DrawingsTree.Save();
      
      var sheetMode = (m_DrawingsTreeMode == DrawingsTreeMode.MainDrawings) ?
        DrawingOperationMode.MainDrawings :
        DrawingOperationMode.Drawings;

      var sheetId = m_Action.Proj.ProjectDrawingsManagement.AddSheet(ilStandardLIB.RsrcMngr.rsrcGetMessage("NewSheet"), 
        drawingId.ToString(), sheetMode);

      NotificationsManager.SendNotification(new ProjectDomainNotificationMessage(ProjectDomainNotificationCode.ProjectDocs, m_Action.Proj.ProjGID));
      NotificationsManager.SendNotification(new ProjectViewNotificationMessage(ProjectViewNotificationCode.DocumentOpen, m_Action.Proj.ProjGID, sheetId));

      m_DrawingsTree.Refresh(m_DrawingsTreeMode);
      RefreshTree();
      SetButtons();
    }

    /// <summary>
    /// The node must exist in DrawingsTree, and the tree is saved before deleting. A drawing whose
    /// DeleteDrawingAction returns false stops the handler before the reload. A sheet has any open
    /// document page closed before DeleteSheetAction runs. A folder with a positive GetMaxBranchPos
    /// is reported as not deletable before DeleteFolder.
    /// </summary>
    private void bbiDeleteX_ItemClick(object sender, ItemClickEventArgs e)
    {
      PostChanges();

      var currentNode = tlDrawings.FocusedNode;
      if (currentNode == null)
        return;

      Guid nodeId = new Guid(currentNode.GetValue(tlcId).ToString());

      DrawingTreeNode node = m_DrawingsTree.GetNodeOnId(nodeId);
      if (node == null)
        return;

      m_DrawingsTree.Save();

      if (GetNodeType(currentNode) == DrawingTreeNodeType.Drawing)
      {
        if (!new DeleteDrawingAction(OperationId, m_Action.Proj).PerformAction(string.Format("DrawingGID={0}", nodeId)))
          return;
      }
      else if (GetNodeType(currentNode) == DrawingTreeNodeType.Sheet || GetNodeType(currentNode) == DrawingTreeNodeType.MainSheet)
      {
        m_MainFrmOps.Proj.ProjUI.CloseDocPage(m_MainFrmOps.Proj.ProjUI.DocsContainer.FormIsOpen(nodeId.ToString()));
        new DeleteSheetAction(OperationId, m_Action.Proj).PerformAction(String.Format("SheetGID={0}", nodeId));
      }
      else if (GetNodeType(currentNode) == DrawingTreeNodeType.Folder)
      {
        int drawingsCount = m_Action.Proj.Services.ProjectsHostServices.GetMaxBranchPos(nodeId);
        if (drawingsCount > 0)
          ilLIB.MessageExceptionRsrc("FolderCannotBeDeleted");
        m_Action.Proj.Services.ProjectsHostServices.DeleteFolder(nodeId);
      }

      m_DrawingsTree.Refresh(m_DrawingsTreeMode);
      RefreshTree();
      SetButtons();
    }

    /// <summary>
    /// Wired only in SelectDrawing mode by PrepareForm, so a double click acts like OK there.
    /// </summary>
    private void tlDrawings_DoubleClick(object sender, System.EventArgs e)
    {
      GetSelection();
    }
  }
}
