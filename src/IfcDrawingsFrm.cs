/*
 * Shows a project's IFC models and their revisions in a tree, either as a picker or as an editor
 * with a toolbar. A null action puts the form in select mode: the toolbar is hidden, and OK or a
 * double-click stores the focused row's id in Id. On Load the saved layout is restored and Init
 * binds the tree to the project's drawings table. Each add goes through AddModel, which imports a
 * chosen file, rebinds the tree, focuses the new row and broadcasts a project-drawings
 * notification. Adding a revision also copies measurements through the project's mediator.
 */
using System;
using System.Windows.Forms;
using ILVSLib;
using exnLib;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using exnMediatorLib;
using System.ComponentModel;
using System.Collections.Generic;

namespace miraRix
{
    public class IfcDrawingsFrm : ilFormDialog
    {
        #region Public methods

        public static Guid SelectModel(IProjectDomainExt proj)
        {
            // Passing a null action opens the form in select mode. The result is Guid.Empty on
            // cancel, and also when OK is pressed with no row focused.
            IfcDrawingsFrm drawingsFrm = new IfcDrawingsFrm(Guid.Empty, null, proj);
            using (drawingsFrm)
            {
                if (drawingsFrm.ShowDialog() == DialogResult.OK)
                    return drawingsFrm.Id;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Written only by btnOk_Click, and read by SelectModel after the dialog closes.
        /// </summary>
        public Guid Id { get; set; }

        #endregion

        #region Members

        /// <summary>
        /// Created in Init during Load, so it is null until the form has loaded.
        /// </summary>
        IfcDrawings m_IfcDrawings;

        IProjectDomainExt m_Proj;
        /// <summary>
        /// True when no edit action was supplied; it decides on Load whether the Tools bar is
        /// shown.
        /// </summary>
        bool m_IsSelect;

        private DevExpress.XtraBars.BarManager bmIfcDrawings;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiAddDrawing;
        private DevExpress.XtraBars.BarButtonItem bbiAddFolder;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.XtraBars.BarButtonItem bbiEdit__DrawingProperties;
        private DevExpress.XtraBars.BarButtonItem bbiReplace;
        private DevExpress.XtraBars.BarButtonItem bbiAddSheet;
        private DevExpress.XtraBars.BarButtonItem bbiDeleteX;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private TreeList tlIfcDrawings;
        private TreeListColumn tlcDrngId;
        private TreeListColumn tlcDrngParentId;
        private TreeListColumn tlcDrngTitle;
        private DevExpress.XtraBars.BarButtonItem bbiAddRevision;
        private TreeListColumn tlcDrngVersionId;

        private IContainer components = null;

        #endregion

        #region Constructors

        public IfcDrawingsFrm()
        {
            InitializeComponent();
        }

        public IfcDrawingsFrm(Guid operationId, EditIfcDrawingsAction action, IProjectDomainExt proj) :  base(operationId)
        {
            InitializeComponent();

            m_Proj = proj;

            // Select mode wires OK and double-click to capture the focused id; edit mode only
            // clears the read-only flag.
            m_IsSelect = action == null;

            if (action != null)
            {
                FrmIsReadOnly = false;
            }
            else
            {
                btnOk.Click += btnOk_Click;                
                tlIfcDrawings.DoubleClick += tlIfc_DoubleClick;
            }

            AdjustStandardButtonsPositions(true, action == null);
        }
        #endregion

        #region Private interface

        private void tlIfc_DoubleClick(object sender, EventArgs e)
        {
            // A double-click behaves exactly like pressing OK, so it closes the picker with the
            // focused row's id.
            btnOk_Click(null, null);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Id = Guid.Empty;
            // The id column holds the key as text, so it is parsed back into a Guid.
            if (tlIfcDrawings.FocusedNode != null)
                Id = new Guid(tlIfcDrawings.FocusedNode.GetValue(tlcDrngId).ToString());

            DialogResult = DialogResult.OK;
        }
        private void Init()
        {
            m_IfcDrawings = new IfcDrawings(m_Proj);

            // The flat DrawingTbl rows become a hierarchy through these key and parent fields.
            // Rows whose parent equals RootValue (Guid.Empty) appear at the top level.
            tlIfcDrawings.KeyFieldName = "DrngId";

            tlIfcDrawings.ParentFieldName = "DrngParentId";

            tlIfcDrawings.RootValue = Guid.Empty;

            ilLIB.SetColumnVisibility(tlcDrngId, false);
            ilLIB.SetColumnVisibility(tlcDrngParentId, false);

            tlcDrngVersionId.OptionsColumn.AllowSort = false;
            tlcDrngTitle.OptionsColumn.AllowSort = false;

            tlIfcDrawings.CustomColumnSort += tlIfcDrawings_CustomColumnSort;

            RefreshTree();
        }

        private void tlIfcDrawings_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Both parent keys are read as strings so they can be compared with the text form of
            // Guid.Empty.
            string node1Prnt = e.Node1.GetValue(tlIfcDrawings.ParentFieldName).ToString();
            string node2Prnt = e.Node2.GetValue(tlIfcDrawings.ParentFieldName).ToString();

            if (node1Prnt == Guid.Empty.ToString() && node1Prnt == Guid.Empty.ToString())
                e.Result = string.Compare(e.Node1.GetValue(tlcDrngTitle).ToString(), e.Node2.GetValue(tlcDrngTitle).ToString());
            else if (!e.Node1.HasChildren && !e.Node2.HasChildren && node1Prnt == node2Prnt)
            {
                // Leaf siblings that share a parent are ordered by the text of their version
                // value.
                e.Result = string.Compare(e.Node1.GetValue(tlcDrngVersionId).ToString(), e.Node2.GetValue(tlcDrngVersionId).ToString());
            }
        }

        private void RefreshTree()
        {
            Cursor prevCursor = Cursor.Current;

            try
            {
                // The wait cursor is restored in finally, even if refreshing or binding throws.
                Cursor.Current = Cursors.WaitCursor;

                m_IfcDrawings.Refresh();

                tlIfcDrawings.BeginUpdate();

                // The source is cleared before a new BindingList over the refreshed table is
                // bound. After the tree is expanded and initialized, the first visible row gets
                // focus.
                ilUIUtils.AssignDataSource(tlIfcDrawings, null);                
                ilUIUtils.AssignDataSource(tlIfcDrawings, new BindingList<DrawingTbl>(m_IfcDrawings.DrawingsTbl));

                tlIfcDrawings.ExpandAll();
                tlIfcDrawings.ForceInitialize();
                tlIfcDrawings.SetFocusedNode(tlIfcDrawings.GetNodeByVisibleIndex(0));
            }
            finally
            {
                tlIfcDrawings.EndUpdate();
                Cursor.Current = prevCursor;
            }
        }

        public override void SetControlsLayoutVersion()
        {
            base.SetControlsLayoutVersion();

            FrmLayoutVersion = "94F899B5-CE20-415E-A0E6-A00F2F8FA6EF";
            tlIfcDrawings.OptionsLayout.LayoutVersion = "CE80C20A-667D-4B46-BC12-A42DDD40B409";
        }

        #endregion

        #region Event handlers

        private void IfcDrawingsFrm_Load(object sender, EventArgs e)
        {
            // The same key is used on Load and on FormClosing, so size and column layout carry
            // over between openings.
            ilLIB.RestoreControlLayout(this, "Extraxion");

            // Looked up by bar name, which must match the "Tools" BarName set in
            // InitializeComponent.
            bmIfcDrawings.Bars["Tools"].Visible = !m_IsSelect;

            PrepareControls(bmIfcDrawings);

            FormBorderStyle = FormBorderStyle.Sizable;

            // Binding happens after the layout is restored and the controls are prepared.
            Init();
        }

        private void IfcDrawingsFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ilLIB.SaveControlLayout(this, "Extraxion");
        }

        private Guid AddModel(Guid parentId)
        {
            // The user picks a .Ifc file, and the new model gets the next version number under
            // parentId; Guid.Empty adds a top-level model. An empty returned id means nothing was
            // added.
            Guid id = m_Proj.ProjectDrawingsManagement.AddIfcModel(ilLIB.GetFileToOpen("Ifc (*.Ifc)|*.Ifc"), parentId, m_IfcDrawings.NextVersionId(parentId));

            if (id != Guid.Empty)
            {
                m_IfcDrawings.Refresh();

                RefreshTree();

                tlIfcDrawings.SetFocusedNode(tlIfcDrawings.FindNodeByKeyID(id));

                // Tells other listeners that this project's drawings changed, so they can reload.
                ILVSLib.Notifications.NotificationsManager.SendNotification(new ILVSLib.ProjectDomainNotificationMessage(ILVSLib.ProjectDomainNotificationCode.ProjectDrawingsUpdated, m_Proj.ProjGID, null));
            }

            return id;
        }

        private void bbiAddDrawing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddModel(Guid.Empty);
        }

        private void bbiDeleteX_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ilLIB.ThrowExceptionNIY("");
        }

        private void bbiAddRevision_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With nothing focused, the button adds a new top-level model instead of a revision.
            if (tlIfcDrawings.FocusedNode == null)
                AddModel(Guid.Empty);
            else
            {
                // Revisions stay one level deep. If revision R2 of model M is focused, parentId is
                // M, and if M itself is focused, its empty parent is replaced by M's own id.
                Guid parentId = new Guid(tlIfcDrawings.FocusedNode.GetValue(tlcDrngParentId).ToString());

                if (parentId == Guid.Empty)
                    parentId = new Guid(tlIfcDrawings.FocusedNode.GetValue(tlcDrngId).ToString());

                Guid modelId = AddModel(parentId);

                // Measurements are copied from the top-level model to the new revision, whichever
                // sibling was focused; no revision was added when the id is empty.
                if (modelId != Guid.Empty)
                    m_Proj.MdtrExec(ProjMdtrActions.CopyIfcModelMsrmnts,
                        new IfcCopyMsrmntsPrms() { SourceModelId = parentId, DestinationModelId = modelId }, false);
            }         
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // components owns the bar manager created in InitializeComponent, so disposing it
            // releases the toolbar.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pcDialog, btnOk, btnCancel and ttcCommon belong to the base dialog and are only
        /// repositioned here. Only add model, add revision and delete are linked onto the Tools
        /// bar. The export, replace, properties, folder and sheet items are registered with the
        /// manager but placed on no bar.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            bmIfcDrawings = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            bbiAddDrawing = new DevExpress.XtraBars.BarButtonItem();
            bbiAddRevision = new DevExpress.XtraBars.BarButtonItem();
            bbiDeleteX = new DevExpress.XtraBars.BarButtonItem();
            bar2 = new DevExpress.XtraBars.Bar();
            bar3 = new DevExpress.XtraBars.Bar();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            bbiExport = new DevExpress.XtraBars.BarButtonItem();
            bbiReplace = new DevExpress.XtraBars.BarButtonItem();
            bbiEdit__DrawingProperties = new DevExpress.XtraBars.BarButtonItem();
            bbiAddFolder = new DevExpress.XtraBars.BarButtonItem();
            bbiAddSheet = new DevExpress.XtraBars.BarButtonItem();
            tlIfcDrawings = new TreeList();
            tlcDrngId = new TreeListColumn();
            tlcDrngParentId = new TreeListColumn();
            tlcDrngTitle = new TreeListColumn();
            tlcDrngVersionId = new TreeListColumn();
            ((ISupportInitialize)pcDialog).BeginInit();
            pcDialog.SuspendLayout();
            ((ISupportInitialize)bmIfcDrawings).BeginInit();
            ((ISupportInitialize)tlIfcDrawings).BeginInit();
            SuspendLayout();
            // 
            // pcDialog
            // 
            pcDialog.Location = new System.Drawing.Point(0, 387);
            pcDialog.Size = new System.Drawing.Size(345, 43);
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(-12, 8);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(113, 6);
            // 
            // ttcCommon
            // 
            ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            ttcCommon.Appearance.Options.UseFont = true;
            // 
            // bmIfcDrawings
            // 
            bmIfcDrawings.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1, bar2, bar3 });
            bmIfcDrawings.DockControls.Add(barDockControlTop);
            bmIfcDrawings.DockControls.Add(barDockControlBottom);
            bmIfcDrawings.DockControls.Add(barDockControlLeft);
            bmIfcDrawings.DockControls.Add(barDockControlRight);
            bmIfcDrawings.Form = this;
            bmIfcDrawings.Items.AddRange(new DevExpress.XtraBars.BarItem[] { bbiAddDrawing, bbiAddRevision, bbiExport, bbiDeleteX, bbiReplace, bbiEdit__DrawingProperties, bbiAddFolder, bbiAddSheet });
            bmIfcDrawings.MainMenu = bar2;
            bmIfcDrawings.MaxItemId = 10;
            bmIfcDrawings.StatusBar = bar3;
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(bbiAddDrawing),
                new DevExpress.XtraBars.LinkPersistInfo(bbiAddRevision),
                new DevExpress.XtraBars.LinkPersistInfo(bbiDeleteX, true)});
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.MultiLine = true;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "Tools";
            // 
            // bbiAddDrawing
            // 
            bbiAddDrawing.Caption = "Add model";
            bbiAddDrawing.Hint = "Add model";
            bbiAddDrawing.Id = 0;
            bbiAddDrawing.ImageOptions.DisabledImageIndex = 5;
            bbiAddDrawing.ImageOptions.ImageIndex = 4;
            bbiAddDrawing.Name = "bbiAddDrawing";
            bbiAddDrawing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiAddDrawing_ItemClick);
            // 
            // bbiAddRevision
            // 
            bbiAddRevision.Caption = "Add model revision";
            bbiAddRevision.Hint = "Add model revision";
            bbiAddRevision.Id = 9;
            bbiAddRevision.Name = "bbiAddRevision";
            bbiAddRevision.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiAddRevision_ItemClick);
            // 
            // bbiDeleteX
            // 
            bbiDeleteX.Caption = "Delete";
            bbiDeleteX.Hint = "Delete";
            bbiDeleteX.Id = 2;
            bbiDeleteX.ImageOptions.DisabledImageIndex = 1;
            bbiDeleteX.ImageOptions.ImageIndex = 0;
            bbiDeleteX.Name = "bbiDeleteX";
            bbiDeleteX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiDeleteX_ItemClick);
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 1;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            bar2.Visible = false;
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            bar3.Visible = false;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = bmIfcDrawings;
            barDockControlTop.Size = new System.Drawing.Size(345, 41);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 430);
            barDockControlBottom.Manager = bmIfcDrawings;
            barDockControlBottom.Size = new System.Drawing.Size(345, 20);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 41);
            barDockControlLeft.Manager = bmIfcDrawings;
            barDockControlLeft.Size = new System.Drawing.Size(0, 389);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(345, 41);
            barDockControlRight.Manager = bmIfcDrawings;
            barDockControlRight.Size = new System.Drawing.Size(0, 389);
            // 
            // bbiExport
            // 
            bbiExport.Caption = "Export drawing";
            bbiExport.Hint = "Export drawing";
            bbiExport.Id = 1;
            bbiExport.ImageOptions.DisabledImageIndex = 3;
            bbiExport.ImageOptions.ImageIndex = 2;
            bbiExport.Name = "bbiExport";
            // 
            // bbiReplace
            // 
            bbiReplace.Caption = "Replace";
            bbiReplace.Hint = "Replace";
            bbiReplace.Id = 3;
            bbiReplace.ImageOptions.DisabledImageIndex = 7;
            bbiReplace.ImageOptions.ImageIndex = 6;
            bbiReplace.Name = "bbiReplace";
            // 
            // bbiEdit__DrawingProperties
            // 
            bbiEdit__DrawingProperties.Caption = "Edit props";
            bbiEdit__DrawingProperties.Id = 4;
            bbiEdit__DrawingProperties.Name = "bbiEdit__DrawingProperties";
            // 
            // bbiAddFolder
            // 
            bbiAddFolder.Caption = "Add folder";
            bbiAddFolder.Id = 5;
            bbiAddFolder.Name = "bbiAddFolder";
            // 
            // bbiAddSheet
            // 
            bbiAddSheet.Caption = "Add sheet";
            bbiAddSheet.Id = 8;
            bbiAddSheet.Name = "bbiAddSheet";
            // 
            // tlIfcDrawings
            // 
            tlIfcDrawings.Columns.AddRange(new TreeListColumn[] { tlcDrngId, tlcDrngParentId, tlcDrngTitle, tlcDrngVersionId });
            tlIfcDrawings.Dock = DockStyle.Fill;
            tlIfcDrawings.Location = new System.Drawing.Point(0, 41);
            tlIfcDrawings.MenuManager = bmIfcDrawings;
            tlIfcDrawings.Name = "tlIfcDrawings";
            tlIfcDrawings.Size = new System.Drawing.Size(345, 346);
            tlIfcDrawings.TabIndex = 10;
            // 
            // tlcDrngId
            // 
            tlcDrngId.Caption = "DrngId";
            tlcDrngId.FieldName = "DrngId";
            tlcDrngId.Name = "tlcDrngId";
            tlcDrngId.Visible = true;
            tlcDrngId.VisibleIndex = 0;
            // 
            // tlcDrngParentId
            // 
            tlcDrngParentId.Caption = "DrngParentId";
            tlcDrngParentId.FieldName = "DrngParentId";
            tlcDrngParentId.Name = "tlcDrngParentId";
            tlcDrngParentId.Visible = true;
            tlcDrngParentId.VisibleIndex = 1;
            // 
            // tlcDrngTitle
            // 
            tlcDrngTitle.Caption = "DrngTitle";
            tlcDrngTitle.FieldName = "DrngTitle";
            tlcDrngTitle.Name = "tlcDrngTitle";
            tlcDrngTitle.Visible = true;
            tlcDrngTitle.VisibleIndex = 2;
            // 
            // tlcDrngVersionId
            // 
            tlcDrngVersionId.Caption = "DrngVersionId";
            tlcDrngVersionId.FieldName = "DrngVersionId";
            tlcDrngVersionId.Name = "tlcDrngVersionId";
            tlcDrngVersionId.Visible = true;
            tlcDrngVersionId.VisibleIndex = 3;
            // 
            // IfcDrawingsFrm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(345, 450);
            Controls.Add(tlIfcDrawings);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "IfcDrawingsFrm";
            Text = "IfcDrawingsFrm";
            FormClosing += new FormClosingEventHandler(IfcDrawingsFrm_FormClosing);
            Load += new EventHandler(IfcDrawingsFrm_Load);
            Controls.SetChildIndex(barDockControlTop, 0);
            Controls.SetChildIndex(barDockControlBottom, 0);
            Controls.SetChildIndex(barDockControlRight, 0);
            Controls.SetChildIndex(barDockControlLeft, 0);
            Controls.SetChildIndex(pcDialog, 0);
            Controls.SetChildIndex(tlIfcDrawings, 0);
            ((ISupportInitialize)pcDialog).EndInit();
            pcDialog.ResumeLayout(false);
            ((ISupportInitialize)bmIfcDrawings).EndInit();
            ((ISupportInitialize)tlIfcDrawings).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
