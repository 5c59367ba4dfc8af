namespace miraRix
{
    partial class DrawingOpFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmDrawingOp = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiSave__AndClose = new DevExpress.XtraBars.BarButtonItem();
            this.bbiZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.bbiZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.bbiZoomExtents = new DevExpress.XtraBars.BarButtonItem();
            this.bbiZoomWindow = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOsnaps = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOrtho = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExit = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.vdfcOp = new vdControls.vdFramedControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmDrawingOp)).BeginInit();
            this.SuspendLayout();
            // 
            // ttcCommon
            // 
            this.ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ttcCommon.Appearance.Options.UseFont = true;
            // 
            // bmDrawingOp
            // 
            this.bmDrawingOp.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.bmDrawingOp.DockControls.Add(this.barDockControlTop);
            this.bmDrawingOp.DockControls.Add(this.barDockControlBottom);
            this.bmDrawingOp.DockControls.Add(this.barDockControlLeft);
            this.bmDrawingOp.DockControls.Add(this.barDockControlRight);
            this.bmDrawingOp.Form = this;
            this.bmDrawingOp.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiSave__AndClose,
            this.bbiZoomIn,
            this.bbiZoomOut,
            this.bbiZoomExtents,
            this.bbiZoomWindow,
            this.bbiOsnaps,
            this.bbiExit,
            this.bbiOrtho});
            this.bmDrawingOp.MainMenu = this.bar2;
            this.bmDrawingOp.MaxItemId = 11;
            this.bmDrawingOp.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSave__AndClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomIn, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomExtents),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiZoomWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOsnaps),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOrtho, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExit)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bbiSave__AndClose
            // 
            this.bbiSave__AndClose.Caption = "Update and close";
            this.bbiSave__AndClose.Id = 0;
            this.bbiSave__AndClose.Name = "bbiSave__AndClose";
            this.bbiSave__AndClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiSave__AndClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSaveAndClose_ItemClick);
            // 
            // bbiZoomIn
            // 
            this.bbiZoomIn.Caption = "bbiZoomIn";
            this.bbiZoomIn.Id = 3;
            this.bbiZoomIn.Name = "bbiZoomIn";
            this.bbiZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomIn_ItemClick);
            // 
            // bbiZoomOut
            // 
            this.bbiZoomOut.Caption = "bbiZoomOut";
            this.bbiZoomOut.Id = 4;
            this.bbiZoomOut.Name = "bbiZoomOut";
            this.bbiZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomOut_ItemClick);
            // 
            // bbiZoomExtents
            // 
            this.bbiZoomExtents.Caption = "bbiZoomExtents";
            this.bbiZoomExtents.Id = 5;
            this.bbiZoomExtents.Name = "bbiZoomExtents";
            this.bbiZoomExtents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomExtents_ItemClick);
            // 
            // bbiZoomWindow
            // 
            this.bbiZoomWindow.Caption = "bbiZoomWindow";
            this.bbiZoomWindow.Id = 6;
            this.bbiZoomWindow.Name = "bbiZoomWindow";
            this.bbiZoomWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiZoomWindow_ItemClick);
            // 
            // bbiOsnaps
            // 
            this.bbiOsnaps.Caption = "bbiOsnaps";
            this.bbiOsnaps.Id = 7;
            this.bbiOsnaps.Name = "bbiOsnaps";
            this.bbiOsnaps.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOsnaps_ItemClick);
            // 
            // bbiOrtho
            // 
            this.bbiOrtho.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiOrtho.Caption = "Ortho";
            this.bbiOrtho.Id = 9;
            this.bbiOrtho.Name = "bbiOrtho";
            this.bbiOrtho.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOrtho_ItemClick);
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
            this.barDockControlTop.Manager = this.bmDrawingOp;
            this.barDockControlTop.Size = new System.Drawing.Size(894, 41);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 533);
            this.barDockControlBottom.Manager = this.bmDrawingOp;
            this.barDockControlBottom.Size = new System.Drawing.Size(894, 20);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 41);
            this.barDockControlLeft.Manager = this.bmDrawingOp;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 492);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(894, 41);
            this.barDockControlRight.Manager = this.bmDrawingOp;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 492);
            // 
            // vdfcOp
            // 
            this.vdfcOp.AccessibleRole = System.Windows.Forms.AccessibleRole.Pane;
            this.vdfcOp.DisplayPolarCoord = false;
            this.vdfcOp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vdfcOp.HistoryLines = ((uint)(3u));
            this.vdfcOp.Location = new System.Drawing.Point(0, 41);
            this.vdfcOp.Name = "vdfcOp";
            this.vdfcOp.PropertyGridWidth = ((uint)(300u));
            this.vdfcOp.Size = new System.Drawing.Size(894, 492);
            this.vdfcOp.TabIndex = 4;
            // 
            // DrawingOpFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 553);
            this.Controls.Add(this.vdfcOp);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DrawingOpFrm";
            this.ShowInTaskbar = false;
            this.Text = "DrawingOpFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DrawingOpFrm_FormClosing);
            this.Load += new System.EventHandler(this.DrawingOpFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmDrawingOp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager bmDrawingOp;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiSave__AndClose;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private vdControls.vdFramedControl vdfcOp;
        private DevExpress.XtraBars.BarButtonItem bbiZoomIn;
        private DevExpress.XtraBars.BarButtonItem bbiZoomOut;
        private DevExpress.XtraBars.BarButtonItem bbiZoomExtents;
        private DevExpress.XtraBars.BarButtonItem bbiZoomWindow;
        private DevExpress.XtraBars.BarButtonItem bbiOsnaps;
        private DevExpress.XtraBars.BarButtonItem bbiExit;
        private DevExpress.XtraBars.BarButtonItem bbiOrtho;
    }
}
