namespace miraRix
{
    partial class IfcDrawingsFrm_Grid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmIfcDrawings = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiAddDrawing = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDeleteX = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiReplace = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEdit__DrawingProperties = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddFolder = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMoveLeft = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMoveRight = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddSheet = new DevExpress.XtraBars.BarButtonItem();
            this.xgcIfcDrawings = new DevExpress.XtraGrid.GridControl();
            this.xgvIfcDrawings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDrngTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDrngId = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).BeginInit();
            this.pcDialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmIfcDrawings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgcIfcDrawings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgvIfcDrawings)).BeginInit();
            this.SuspendLayout();
            // 
            // pcDialog
            // 
            this.pcDialog.Location = new System.Drawing.Point(0, 384);
            this.pcDialog.Size = new System.Drawing.Size(345, 43);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(-315, 8);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-216, 8);
            // 
            // ttcCommon
            // 
            this.ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ttcCommon.Appearance.Options.UseFont = true;
            // 
            // bmIfcDrawings
            // 
            this.bmIfcDrawings.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.bmIfcDrawings.DockControls.Add(this.barDockControlTop);
            this.bmIfcDrawings.DockControls.Add(this.barDockControlBottom);
            this.bmIfcDrawings.DockControls.Add(this.barDockControlLeft);
            this.bmIfcDrawings.DockControls.Add(this.barDockControlRight);
            this.bmIfcDrawings.Form = this;
            this.bmIfcDrawings.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiAddDrawing,
            this.bbiExport,
            this.bbiDeleteX,
            this.bbiReplace,
            this.bbiEdit__DrawingProperties,
            this.bbiAddFolder,
            this.bbiMoveLeft,
            this.bbiMoveRight,
            this.bbiAddSheet});
            this.bmIfcDrawings.MainMenu = this.bar2;
            this.bmIfcDrawings.MaxItemId = 9;
            this.bmIfcDrawings.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddDrawing),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDeleteX, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bbiAddDrawing
            // 
            this.bbiAddDrawing.Caption = "Add Ifc";
            this.bbiAddDrawing.Hint = "Add Ifc";
            this.bbiAddDrawing.Id = 0;
            this.bbiAddDrawing.ImageOptions.DisabledImageIndex = 5;
            this.bbiAddDrawing.ImageOptions.ImageIndex = 4;
            this.bbiAddDrawing.Name = "bbiAddDrawing";
            this.bbiAddDrawing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddDrawing_ItemClick);
            // 
            // bbiDeleteX
            // 
            this.bbiDeleteX.Caption = "Delete";
            this.bbiDeleteX.Hint = "Delete";
            this.bbiDeleteX.Id = 2;
            this.bbiDeleteX.ImageOptions.DisabledImageIndex = 1;
            this.bbiDeleteX.ImageOptions.ImageIndex = 0;
            this.bbiDeleteX.Name = "bbiDeleteX";
            this.bbiDeleteX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDeleteX_ItemClick);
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
            this.barDockControlTop.Manager = this.bmIfcDrawings;
            this.barDockControlTop.Size = new System.Drawing.Size(345, 49);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 427);
            this.barDockControlBottom.Manager = this.bmIfcDrawings;
            this.barDockControlBottom.Size = new System.Drawing.Size(345, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 49);
            this.barDockControlLeft.Manager = this.bmIfcDrawings;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 378);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(345, 49);
            this.barDockControlRight.Manager = this.bmIfcDrawings;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 378);
            // 
            // bbiExport
            // 
            this.bbiExport.Caption = "Export drawing";
            this.bbiExport.Hint = "Export drawing";
            this.bbiExport.Id = 1;
            this.bbiExport.ImageOptions.DisabledImageIndex = 3;
            this.bbiExport.ImageOptions.ImageIndex = 2;
            this.bbiExport.Name = "bbiExport";
            // 
            // bbiReplace
            // 
            this.bbiReplace.Caption = "Replace";
            this.bbiReplace.Hint = "Replace";
            this.bbiReplace.Id = 3;
            this.bbiReplace.ImageOptions.DisabledImageIndex = 7;
            this.bbiReplace.ImageOptions.ImageIndex = 6;
            this.bbiReplace.Name = "bbiReplace";
            // 
            // bbiEdit__DrawingProperties
            // 
            this.bbiEdit__DrawingProperties.Caption = "Edit props";
            this.bbiEdit__DrawingProperties.Id = 4;
            this.bbiEdit__DrawingProperties.Name = "bbiEdit__DrawingProperties";
            // 
            // bbiAddFolder
            // 
            this.bbiAddFolder.Caption = "Add folder";
            this.bbiAddFolder.Id = 5;
            this.bbiAddFolder.Name = "bbiAddFolder";
            // 
            // bbiMoveLeft
            // 
            this.bbiMoveLeft.Caption = "Move left";
            this.bbiMoveLeft.Id = 6;
            this.bbiMoveLeft.Name = "bbiMoveLeft";
            // 
            // bbiMoveRight
            // 
            this.bbiMoveRight.Caption = "Move right";
            this.bbiMoveRight.Id = 7;
            this.bbiMoveRight.Name = "bbiMoveRight";
            // 
            // bbiAddSheet
            // 
            this.bbiAddSheet.Caption = "Add sheet";
            this.bbiAddSheet.Id = 8;
            this.bbiAddSheet.Name = "bbiAddSheet";
            // 
            // xgcIfcDrawings
            // 
            this.xgcIfcDrawings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xgcIfcDrawings.Location = new System.Drawing.Point(0, 49);
            this.xgcIfcDrawings.MainView = this.xgvIfcDrawings;
            this.xgcIfcDrawings.MenuManager = this.bmIfcDrawings;
            this.xgcIfcDrawings.Name = "xgcIfcDrawings";
            this.xgcIfcDrawings.Size = new System.Drawing.Size(345, 335);
            this.xgcIfcDrawings.TabIndex = 5;
            this.xgcIfcDrawings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.xgvIfcDrawings});
            // 
            // xgvIfcDrawings
            // 
            this.xgvIfcDrawings.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDrngTitle,
            this.gcDrngId});
            this.xgvIfcDrawings.GridControl = this.xgcIfcDrawings;
            this.xgvIfcDrawings.Name = "xgvIfcDrawings";
            // 
            // gcDrngTitle
            // 
            this.gcDrngTitle.Caption = "Title";
            this.gcDrngTitle.FieldName = "DrngTitle";
            this.gcDrngTitle.Name = "gcDrngTitle";
            this.gcDrngTitle.Visible = true;
            this.gcDrngTitle.VisibleIndex = 0;
            // 
            // gcDrngId
            // 
            this.gcDrngId.Caption = "DrngId";
            this.gcDrngId.FieldName = "DrngId";
            this.gcDrngId.Name = "gcDrngId";
            this.gcDrngId.Visible = true;
            this.gcDrngId.VisibleIndex = 1;
            // 
            // IfcDrawingsFrm_Grid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 450);
            this.Controls.Add(this.xgcIfcDrawings);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IfcDrawingsFrm";
            this.Text = "IfcDrawingsFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IfcDrawingsFrm_FormClosing);
            this.Load += new System.EventHandler(this.IfcDrawingsFrm_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pcDialog, 0);
            this.Controls.SetChildIndex(this.xgcIfcDrawings, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).EndInit();
            this.pcDialog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmIfcDrawings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgcIfcDrawings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgvIfcDrawings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarManager bmIfcDrawings;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiAddDrawing;
        private DevExpress.XtraBars.BarButtonItem bbiAddFolder;
        private DevExpress.XtraBars.BarButtonItem bbiMoveLeft;
        private DevExpress.XtraBars.BarButtonItem bbiMoveRight;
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
        private DevExpress.XtraGrid.GridControl xgcIfcDrawings;
        private DevExpress.XtraGrid.Views.Grid.GridView xgvIfcDrawings;
        private DevExpress.XtraGrid.Columns.GridColumn gcDrngTitle;
        private DevExpress.XtraGrid.Columns.GridColumn gcDrngId;
    }
}
