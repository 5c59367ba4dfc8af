/*
 * Shows a working copy of a VectorDraw document in an embedded drawing control, lets the user edit
 * that copy, and writes it back to SourceDrawing only on Save and Close. On Load, the form hides
 * the control's styles and shows Define region only when the license allows it. On Shown, it
 * enables the editing buttons only for vector drawings and queues LoadDrawing, which clears the
 * preview document and copies SourceDrawing into it. Opening the right-click menu records the
 * figure under the mouse in m_FigureOnMouse, and the layer commands read it. SourceDrawing must be
 * set before the form is shown, because Shown uses it without a null check.
 */
#region using directives

using System ;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
  
using ILVSLib;
 using ILStandardLIB ;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using bririzoLib ;
using bririzoMediatorLib ;
using vdObjects = VectorDraw.Professional.vdObjects;
using vdPrimaries = VectorDraw.Professional.vdPrimaries;
using vdCollections = VectorDraw.Professional.vdCollections;
#endregion

namespace miraRix
{
public class PreviewDrawingFrm : ILVSLib.ilForm
{
	#region Private Data

  private DevExpress.XtraBars.BarManager bmPreviewDrawing ;
  private DevExpress.XtraBars.Bar bar1 ;
  private DevExpress.XtraBars.BarButtonItem bbiZoomIn ;
  private DevExpress.XtraBars.BarButtonItem bbiZoomOut ;
  private DevExpress.XtraBars.BarButtonItem bbiZoomExtents ;
  private DevExpress.XtraBars.BarButtonItem bbiZoomWindow ;
  private DevExpress.XtraBars.Bar bar2 ;
  private DevExpress.XtraBars.Bar bar3 ;
  private DevExpress.XtraBars.BarDockControl barDockControlTop;
  private DevExpress.XtraBars.BarDockControl barDockControlBottom;
  private DevExpress.XtraBars.BarDockControl barDockControlLeft;
  private DevExpress.XtraBars.BarDockControl barDockControlRight;
  private vdControls.vdFramedControl vdfcPreview;
  private DevExpress.XtraBars.BarButtonItem bbiExit ;
  private DevExpress.XtraBars.BarButtonItem bbiDefineRegion ;
  private DevExpress.XtraBars.BarButtonItem bbiSave__AndClose;
  private DevExpress.XtraBars.BarButtonItem bbiLayers ;
  private DevExpress.XtraBars.BarButtonItem bbiDeleteX__Selected ;
  private DevExpress.XtraBars.BarButtonItem bbiFigLayerNonVis ;
  private DevExpress.XtraBars.BarButtonItem bbiFigLayerVisOnly ;
  private DevExpress.XtraBars.BarButtonItem bbiShowAllLayers ;
  private DevExpress.XtraBars.PopupMenu ppRightClick ;

	#endregion Private Data

  /// <summary>
  /// Input document for the preview; after loading it is changed only by Save and Close, which
  /// overwrites its whole content.
  /// </summary>
  public vdObjects.vdDocument SourceDrawing { get; set; }
  /// <summary>
  /// Read from the control on each access, so every edit here goes to the working copy, never to
  /// SourceDrawing.
  /// </summary>
  private vdObjects.vdDocument m_Doc
  { get { return this.vdfcPreview.BaseControl.ActiveDocument; } }
  /// <summary>
  /// Figure found under the mouse when the context menu last opened; it stays null when there was
  /// none, and the layer commands then do nothing.
  /// </summary>
  private vdPrimaries.vdFigure m_FigureOnMouse = null;
  private System.ComponentModel.IContainer components = null;

  #region Construction

  public PreviewDrawingFrm(IProjectDomainExt proj):base(proj.OperationId)
  {
    InitializeComponent();

    base.PrepareControls(bmPreviewDrawing,null,null,false);
    vdfcPreview.BaseControl.InitializeDocument+=
         new VectorDraw.Professional.Control.InitializeDocumentEventHandler(BaseControl_InitializeDocument);
  }

  public override void ExportFormToXLS(string XLSFilename)
  { ilLIB.ExportFormControls(XLSFilename, this, bmPreviewDrawing);}

  private void BaseControl_InitializeDocument(vdObjects.vdDocument document)
  {
    if (m_Doc != null)
    {}
  }
  #endregion Construction

  #region Event Handlers
  private void PreviewDrawingFrm_Load(object sender, System.EventArgs e)
  {
    vdFramedControlExt.HideStyles(vdfcPreview , false);
    AdjustScreenSize(0);

    ppRightClick.BeforePopup+=new System.ComponentModel.CancelEventHandler(ppRightClick_BeforePopup);

    // Only visibility depends on the license; whether the button is enabled is decided separately
    // in Shown by the drawing type.
    bbiDefineRegion.Visibility = Licensing.LicenseController.FeatureSupported(Licensing.LicenseController.DrawingRegion) ?
                                 BarItemVisibility.Always : BarItemVisibility.Never;
  }

  private void ppRightClick_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
  {
    // The menu is cancelled for non-vector drawings, but the steps below still run, so the
    // selection is cleared either way.
    e.Cancel = !m_Doc.DrngIsVector();
    m_Doc.ClearSelection();
    vdObjects.TransformedFigure trsFig = m_Doc.GetFigureOnMouse(true);
    // When no figure is under the mouse, m_FigureOnMouse is cleared, so the layer commands do nothing.
    m_FigureOnMouse = null;
    if (trsFig == null)
      return;
    vdPrimaries.vdFigure fig = trsFig.Entity;
    m_FigureOnMouse = fig;
  }

  private void LoadDrawing()
  {
    // With no source drawing the preview stays empty and the cursor is never changed.
    if (SourceDrawing != null)
    {
      try
      {
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor ;
        // The working document is emptied first, so nothing from an earlier load mixes with the
        // copy.
        m_Doc.ClearAll();
        bririzoLib.vdDocumentExt.DuplicateDocument(SourceDrawing , m_Doc);
        // The view is fitted to the copied content before the repaint, so the whole drawing is
        // visible at once.
        m_Doc.ZoomExtents();
        m_Doc.Redraw(true);
      }
      finally
      {
        System.Windows.Forms.Cursor.Current = Cursors.Default ;
      }
    }
  }

  private void PreviewDrawingFrm_Shown(object sender, System.EventArgs e)
  {
    // The buttons are enabled before LoadDrawing runs, because that load is only queued on the
    // message loop.
    bool isVector = SourceDrawing.DrngIsVector() ;
    bbiDefineRegion.Enabled = isVector;
    bbiSave__AndClose.Enabled = isVector;
    bbiDeleteX__Selected.Enabled = isVector;
    bbiLayers.Enabled = isVector ;
    this.BeginInvoke(new MethodInvoker(LoadDrawing)) ; //this will allow form to show
  }

  private void bbiZoomAction_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    // Processes pending window messages before the zoom action starts.
    System.Windows.Forms.Application.DoEvents();
    // All four zoom buttons share this handler; the clicked item is passed on so ZoomAction can
    // pick the zoom type.
    bririzoLib.vdDocumentExt.ZoomAction(m_Doc ,e.Item);
  }

  private void bbiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    Close();
  }

  private void bbiSave__AndClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    // This is the reverse of LoadDrawing: the source is cleared and refilled from the working
    // copy. Exit closes without this step, so edits are discarded.
    SourceDrawing.ClearAll();
    bririzoLib.vdDocumentExt.DuplicateDocument(m_Doc, SourceDrawing) ;
    Close();
  }

  private vdRect DefineRegion()
  {
    try
    {
      m_Doc.ToolTipText = ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("DefineRegion") ;
      // CmdRect lets the user pick a rectangle; false means it was not completed, and the finally
      // block clears the tooltip in both cases.
      if (m_Doc.CommandAction.CmdRect(null, null) == false)
        return null ;
    }
    finally
    {
      m_Doc.ToolTipText = "";
    }
    // Relies on the picked rectangle being appended as the last entity of the active layout.
    return (vdRect)m_Doc.ActiveLayOut.Entities[m_Doc.ActiveLayOut.Entities.Count - 1];
  }

  private void bbiLayers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    using (LayersFrm lyrsFrm = new LayersFrm(OperationId, null, m_Doc, Guid.Empty, null, false, false))
    {
      lyrsFrm.ShowDialog();
      // Regenerates the drawing after the dialog closes, so layer changes made there appear in the
      // preview.
      m_Doc.CommandAction.RegenAll();
    }
  }

  // Deletes the figures that are currently selected (grips collection)
  private void DeleteSelection()
  {
    vdCollections.vdSelection objToBeDeleted = m_Doc.GetGripsCollection(false);
    if (objToBeDeleted.Count > 0)
    {
      try
      {
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor ;
        foreach (vdPrimaries.vdFigure fig in objToBeDeleted)
        {
          // Figures already marked deleted are skipped, so each one is hidden only once.
          if (fig.Deleted)
            continue;
          fig.ShowGrips = false;
          fig.Deleted = true;
        }
        // The grips collection is emptied after marking, so deleted figures no longer appear as
        // selected.
        objToBeDeleted.RemoveAllElements();
        m_Doc.ClearEraseItems();
        m_Doc.ActiveLayOut.RefreshGraphicsControl(m_Doc.ActiveLayOut.ActiveActionRender.control);
        m_Doc.Redraw(true);
      }
      finally
      {
        System.Windows.Forms.Cursor.Current = Cursors.Default ;
      }
    }
  }

  private void bbiDeleteX__Selected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    DeleteSelection();
  }

  private void bbiDefineRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    vdRect rect = DefineRegion();
    if (rect == null)
      return;
    try
    {
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor ;
      // Keeps only what the rectangle encloses; for example, with entities A, B and C and only A
      // inside, B and C are erased.
      vdCollections.vdSelection sel = rect.AsPolyline().GetFiguresEnclosed();
      vdCollections.vdSelection selToErase = new vdCollections.vdSelection();
      selToErase.SetUnRegisterDocument(m_Doc);
      foreach (vdPrimaries.vdFigure fig in m_Doc.ActiveLayOut.Entities)
        if (!sel.FindItem(fig))
          selToErase.AddItem(fig);
      m_Doc.CommandAction.CmdErase(selToErase);
      // Purges the document's blocks after the erase.
      m_Doc.Blocks.Purge();
    }
    finally
    {
      // The helper rectangle is marked deleted even if the erase throws, so it never stays in the
      // cropped drawing.
      rect.Deleted = true;
      m_Doc.ClearEraseItems();
      m_Doc.Redraw(true);
      System.Windows.Forms.Cursor.Current = Cursors.Default ;
    }
  }

  private void HideLayer(vdPrimaries.vdFigure fig)
  {
    if (fig == null)
      return;
    // The active layer is moved to the layer returned by EmptyLayer, and that layer is unfrozen,
    // before the figure's layer is frozen; this order means the frozen layer is not the active
    // one.
    m_Doc.ActiveLayer = bririzoLib.vdDocumentExt.EmptyLayer(m_Doc) ;
    bririzoLib.vdDocumentExt.EmptyLayer(m_Doc).SetFrozen(false, false);
    fig.Layer.SetFrozen(true, false);
    m_Doc.Redraw(true);
  }

  private void bbiFigLayerNonVis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {HideLayer(m_FigureOnMouse);}

  private void ShowThisLayerOnly(vdPrimaries.vdFigure fig ,bool showAll)
  {
    // When showAll is true the figure is ignored, so a null figure is allowed.
    if (fig == null && !showAll)
      return;
    try
    {
      Cursor.Current = Cursors.WaitCursor;
      // The visible list is either "ALL" or the figure's layer name joined by ";" to the
      // SpecialLayers.Base text; for a figure on layer Walls this gives "Walls;" followed by that
      // text.
      bririzoLib.vdDocumentExt.SetLayersVisibility(m_Doc , showAll ? "ALL" : fig.Layer.Name + ";" + SpecialLayers.Base.ToString() , true) ;
      m_Doc.Redraw(true);
    }
    finally { Cursor.Current = Cursors.Default;}
  }

  private void bbiFigLayerVisOnly_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {ShowThisLayerOnly(m_FigureOnMouse , false);}

  private void bbiShowAllLayers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
  {
    ShowThisLayerOnly(null , true);
  }
  #endregion Event Handlers

  #region Work
  #endregion Work

  #region Designer
  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
    // The components container is disposed only on an explicit Dispose, not during finalization;
    // the base class always gets the call.
    if( disposing )
    {
      if (components != null)
      {
        components.Dispose();
      }
    }
    base.Dispose( disposing );
  }

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    this.bmPreviewDrawing = new DevExpress.XtraBars.BarManager(this.components);
    this.bar1 = new DevExpress.XtraBars.Bar();
    this.bbiSave__AndClose = new DevExpress.XtraBars.BarButtonItem();
    this.bbiDefineRegion = new DevExpress.XtraBars.BarButtonItem();
    this.bbiLayers = new DevExpress.XtraBars.BarButtonItem();
    this.bbiDeleteX__Selected = new DevExpress.XtraBars.BarButtonItem();
    this.bbiZoomIn = new DevExpress.XtraBars.BarButtonItem();
    this.bbiZoomOut = new DevExpress.XtraBars.BarButtonItem();
    this.bbiZoomExtents = new DevExpress.XtraBars.BarButtonItem();
    this.bbiZoomWindow = new DevExpress.XtraBars.BarButtonItem();
    this.bbiExit = new DevExpress.XtraBars.BarButtonItem();
    this.bar2 = new DevExpress.XtraBars.Bar();
    this.bar3 = new DevExpress.XtraBars.Bar();
    this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
    this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
    this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
    this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
    this.bbiFigLayerNonVis = new DevExpress.XtraBars.BarButtonItem();
    this.bbiFigLayerVisOnly = new DevExpress.XtraBars.BarButtonItem();
    this.bbiShowAllLayers = new DevExpress.XtraBars.BarButtonItem();
    this.vdfcPreview = new vdControls.vdFramedControl();
    this.ppRightClick = new DevExpress.XtraBars.PopupMenu(this.components);
    ((System.ComponentModel.ISupportInitialize)(this.bmPreviewDrawing)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ppRightClick)).BeginInit();
    this.SuspendLayout();
    // 
    // ttcCommon.Appearance
    // 
    this.ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
    this.ttcCommon.Appearance.Options.UseFont = true;
    // 
    // bmPreviewDrawing
    // 
    this.bmPreviewDrawing.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
    this.bmPreviewDrawing.DockControls.Add(this.barDockControlTop);
    this.bmPreviewDrawing.DockControls.Add(this.barDockControlBottom);
    this.bmPreviewDrawing.DockControls.Add(this.barDockControlLeft);
    this.bmPreviewDrawing.DockControls.Add(this.barDockControlRight);
    this.bmPreviewDrawing.Form = this;
    this.bmPreviewDrawing.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiZoomIn,
            this.bbiZoomOut,
            this.bbiZoomExtents,
            this.bbiZoomWindow,
            this.bbiExit,
            this.bbiDefineRegion,
            this.bbiSave__AndClose,
            this.bbiLayers,
            this.bbiDeleteX__Selected,
            this.bbiFigLayerNonVis,
            this.bbiFigLayerVisOnly,
            this.bbiShowAllLayers});
    this.bmPreviewDrawing.MainMenu = this.bar2;
    this.bmPreviewDrawing.MaxItemId = 16;
    this.bmPreviewDrawing.StatusBar = this.bar3;
    // 
    // bar1
    // 
    this.bar1.BarName = "Tools";
    this.bar1.DockCol = 0;
    this.bar1.DockRow = 0;
    this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
    this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSave__AndClose, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDefineRegion, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiLayers, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDeleteX__Selected),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomExtents),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExit, true)});
    this.bar1.OptionsBar.AllowQuickCustomization = false;
    this.bar1.OptionsBar.DrawDragBorder = false;
    this.bar1.OptionsBar.UseWholeRow = true;
    this.bar1.Text = "Tools";
    // 
    // bbiSave__AndClose
    // 
    this.bbiSave__AndClose.Caption = "Save and Close";
    this.bbiSave__AndClose.Id = 10;
    this.bbiSave__AndClose.Name = "bbiSave__AndClose";
    this.bbiSave__AndClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSave__AndClose_ItemClick);
    // 
    // bbiDefineRegion
    // 
    this.bbiDefineRegion.Caption = "Define region";
    this.bbiDefineRegion.Id = 9;
    this.bbiDefineRegion.Name = "bbiDefineRegion";
    this.bbiDefineRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDefineRegion_ItemClick);
    // 
    // bbiLayers
    // 
    this.bbiLayers.Caption = "Layers";
    this.bbiLayers.Id = 11;
    this.bbiLayers.Name = "bbiLayers";
    this.bbiLayers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiLayers_ItemClick);
    // 
    // bbiDeleteX__Selected
    // 
    this.bbiDeleteX__Selected.Caption = "Delete selected";
    this.bbiDeleteX__Selected.Id = 12;
    this.bbiDeleteX__Selected.Name = "bbiDeleteX__Selected";
    this.bbiDeleteX__Selected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDeleteX__Selected_ItemClick);
    // 
    // bbiZoomIn
    // 
    this.bbiZoomIn.Caption = "ZoomIn";
    this.bbiZoomIn.Id = 3;
    this.bbiZoomIn.Name = "bbiZoomIn";
    this.bbiZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomAction_ItemClick);
    // 
    // bbiZoomOut
    // 
    this.bbiZoomOut.Caption = "ZoomOut";
    this.bbiZoomOut.Id = 4;
    this.bbiZoomOut.Name = "bbiZoomOut";
    this.bbiZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomAction_ItemClick);
    // 
    // bbiZoomExtents
    // 
    this.bbiZoomExtents.Caption = "ZoomExtents";
    this.bbiZoomExtents.Id = 5;
    this.bbiZoomExtents.Name = "bbiZoomExtents";
    this.bbiZoomExtents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomAction_ItemClick);
    // 
    // bbiZoomWindow
    // 
    this.bbiZoomWindow.Caption = "ZoomWindow";
    this.bbiZoomWindow.Id = 6;
    this.bbiZoomWindow.Name = "bbiZoomWindow";
    this.bbiZoomWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomAction_ItemClick);
    // 
    // bbiExit
    // 
    this.bbiExit.Caption = "Exit";
    this.bbiExit.Id = 8;
    this.bbiExit.Name = "bbiExit";
    this.bbiExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExit_ItemClick);
    // 
    // bar2
    // 
    this.bar2.BarName = "Main menu";
    this.bar2.DockCol = 0;
    this.bar2.DockRow = 1;
    this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
    this.bar2.OptionsBar.MultiLine = true;
    this.bar2.OptionsBar.UseWholeRow = true;
    this.bar2.Text = "Main menu";
    this.bar2.Visible = false;
    // 
    // bar3
    // 
    this.bar3.BarName = "Status bar";
    this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
    this.bar3.DockCol = 0;
    this.bar3.DockRow = 0;
    this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
    this.bar3.OptionsBar.AllowQuickCustomization = false;
    this.bar3.OptionsBar.DrawDragBorder = false;
    this.bar3.OptionsBar.UseWholeRow = true;
    this.bar3.Text = "Status bar";
    this.bar3.Visible = false;
    // 
    // barDockControlTop
    // 
    this.barDockControlTop.CausesValidation = false;
    this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
    this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
    this.barDockControlTop.Manager = this.bmPreviewDrawing;
    this.barDockControlTop.Size = new System.Drawing.Size(969, 49);
    // 
    // barDockControlBottom
    // 
    this.barDockControlBottom.CausesValidation = false;
    this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.barDockControlBottom.Location = new System.Drawing.Point(0, 558);
    this.barDockControlBottom.Manager = this.bmPreviewDrawing;
    this.barDockControlBottom.Size = new System.Drawing.Size(969, 23);
    // 
    // barDockControlLeft
    // 
    this.barDockControlLeft.CausesValidation = false;
    this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
    this.barDockControlLeft.Location = new System.Drawing.Point(0, 49);
    this.barDockControlLeft.Manager = this.bmPreviewDrawing;
    this.barDockControlLeft.Size = new System.Drawing.Size(0, 509);
    // 
    // barDockControlRight
    // 
    this.barDockControlRight.CausesValidation = false;
    this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
    this.barDockControlRight.Location = new System.Drawing.Point(969, 49);
    this.barDockControlRight.Manager = this.bmPreviewDrawing;
    this.barDockControlRight.Size = new System.Drawing.Size(0, 509);
    // 
    // bbiFigLayerNonVis
    // 
    this.bbiFigLayerNonVis.Caption = "Hide figure layer";
    this.bbiFigLayerNonVis.Id = 13;
    this.bbiFigLayerNonVis.Name = "bbiFigLayerNonVis";
    this.bbiFigLayerNonVis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFigLayerNonVis_ItemClick);
    // 
    // bbiFigLayerVisOnly
    // 
    this.bbiFigLayerVisOnly.Caption = "Figure layer visible only";
    this.bbiFigLayerVisOnly.Id = 14;
    this.bbiFigLayerVisOnly.Name = "bbiFigLayerVisOnly";
    this.bbiFigLayerVisOnly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFigLayerVisOnly_ItemClick);
    // 
    // bbiShowAllLayers
    // 
    this.bbiShowAllLayers.Caption = "Show all layers";
    this.bbiShowAllLayers.Id = 15;
    this.bbiShowAllLayers.Name = "bbiShowAllLayers";
    this.bbiShowAllLayers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiShowAllLayers_ItemClick);
    // 
    // vdfcPreview
    // 
    this.vdfcPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
    this.vdfcPreview.DisplayPolarCoord = false;
    this.vdfcPreview.Dock = System.Windows.Forms.DockStyle.Fill;
    this.vdfcPreview.HistoryLines = ((uint)(3u));
    this.vdfcPreview.Location = new System.Drawing.Point(0, 49);
    this.vdfcPreview.Name = "vdfcPreview";
    this.bmPreviewDrawing.SetPopupContextMenu(this.vdfcPreview, this.ppRightClick);
    this.vdfcPreview.PropertyGridWidth = ((uint)(300u));
    this.vdfcPreview.Size = new System.Drawing.Size(969, 509);
    this.vdfcPreview.TabIndex = 4;
    // 
    // ppRightClick
    // 
    this.ppRightClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFigLayerNonVis),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFigLayerVisOnly),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiShowAllLayers)});
    this.ppRightClick.Manager = this.bmPreviewDrawing;
    this.ppRightClick.Name = "ppRightClick";
    // 
    // PreviewDrawingFrm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.ClientSize = new System.Drawing.Size(969, 581);
    this.Controls.Add(this.vdfcPreview);
    this.Controls.Add(this.barDockControlLeft);
    this.Controls.Add(this.barDockControlRight);
    this.Controls.Add(this.barDockControlBottom);
    this.Controls.Add(this.barDockControlTop);
    this.Name = "PreviewDrawingFrm";
    this.ShowInTaskbar = false;
    this.Load += new System.EventHandler(this.PreviewDrawingFrm_Load);
    this.Shown += new System.EventHandler(this.PreviewDrawingFrm_Shown);
    ((System.ComponentModel.ISupportInitialize)(this.bmPreviewDrawing)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ppRightClick)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();

  }
	#endregion
	#endregion Designer
}
}
