namespace miraRix
{
    partial class LayersFrm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmLayers = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bbiUnCheckAll__NoBW = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCheckAll__NoBW = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCheckAll = new DevExpress.XtraBars.BarSubItem();
            this.bbiCheckAll_Color = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCheckAll_BW = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUnCheckAll = new DevExpress.XtraBars.BarSubItem();
            this.bbiUnCheckAll_Color = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUnCheckAll_BW = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBW = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sbApply = new DevExpress.XtraEditors.SimpleButton();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.xgDrawingLayers = new DevExpress.XtraGrid.GridControl();
            this.xgvDrawingLayers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDescr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcHandle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLayerColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.gcVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLayerVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcDocName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcColorBW = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVisibleBW = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLayerType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.bmLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xgDrawingLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgvDrawingLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLayerColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLayerVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLayerType)).BeginInit();
            this.SuspendLayout();
            // 
            // ttcCommon
            // 
            this.ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ttcCommon.Appearance.Options.UseFont = true;
            // 
            // bmLayers
            // 
            this.bmLayers.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.bmLayers.DockControls.Add(this.barDockControlTop);
            this.bmLayers.DockControls.Add(this.barDockControlBottom);
            this.bmLayers.DockControls.Add(this.barDockControlLeft);
            this.bmLayers.DockControls.Add(this.barDockControlRight);
            this.bmLayers.Form = this;
            this.bmLayers.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiCheckAll_Color,
            this.bbiUnCheckAll_Color,
            this.bbiCheckAll_BW,
            this.bbiUnCheckAll_BW,
            this.bbiCheckAll,
            this.bbiUnCheckAll,
            this.bbiBW,
            this.bbiCheckAll__NoBW,
            this.bbiUnCheckAll__NoBW});
            this.bmLayers.MainMenu = this.bar2;
            this.bmLayers.MaxItemId = 10;
            this.bmLayers.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCheckAll__NoBW),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUnCheckAll__NoBW),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUnCheckAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiBW)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bbiUnCheckAll__NoBW
            // 
            this.bbiUnCheckAll__NoBW.Caption = "Uncheck all - no BW";
            this.bbiUnCheckAll__NoBW.Id = 9;
            this.bbiUnCheckAll__NoBW.Name = "bbiUnCheckAll__NoBW";
            this.bbiUnCheckAll__NoBW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOffAll_ItemClick);
            // 
            // bbiCheckAll__NoBW
            // 
            this.bbiCheckAll__NoBW.Caption = "Check all - no BW";
            this.bbiCheckAll__NoBW.Id = 8;
            this.bbiCheckAll__NoBW.Name = "bbiCheckAll__NoBW";
            this.bbiCheckAll__NoBW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOnAll_ItemClick);
            // 
            // bbiCheckAll
            // 
            this.bbiCheckAll.Caption = "Check all";
            this.bbiCheckAll.Id = 4;
            this.bbiCheckAll.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCheckAll_Color),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCheckAll_BW)});
            this.bbiCheckAll.Name = "bbiCheckAll";
            this.bbiCheckAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // bbiCheckAll_Color
            // 
            this.bbiCheckAll_Color.Caption = "Check all color";
            this.bbiCheckAll_Color.Hint = "h_AllLayersVisible";
            this.bbiCheckAll_Color.Id = 0;
            this.bbiCheckAll_Color.Name = "bbiCheckAll_Color";
            this.bbiCheckAll_Color.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOnAll_ItemClick);
            // 
            // bbiCheckAll_BW
            // 
            this.bbiCheckAll_BW.Caption = "Check all BW";
            this.bbiCheckAll_BW.Id = 2;
            this.bbiCheckAll_BW.Name = "bbiCheckAll_BW";
            this.bbiCheckAll_BW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOnAll_ItemClick);
            // 
            // bbiUnCheckAll
            // 
            this.bbiUnCheckAll.Caption = "Uncheck all";
            this.bbiUnCheckAll.Id = 6;
            this.bbiUnCheckAll.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUnCheckAll_Color),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUnCheckAll_BW)});
            this.bbiUnCheckAll.Name = "bbiUnCheckAll";
            this.bbiUnCheckAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // bbiUnCheckAll_Color
            // 
            this.bbiUnCheckAll_Color.Caption = "Uncheck all color";
            this.bbiUnCheckAll_Color.Hint = "¼ëá ôá layers áüñáôá";
            this.bbiUnCheckAll_Color.Id = 1;
            this.bbiUnCheckAll_Color.Name = "bbiUnCheckAll_Color";
            this.bbiUnCheckAll_Color.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOffAll_ItemClick);
            // 
            // bbiUnCheckAll_BW
            // 
            this.bbiUnCheckAll_BW.Caption = "Uncheck all BW";
            this.bbiUnCheckAll_BW.Id = 3;
            this.bbiUnCheckAll_BW.Name = "bbiUnCheckAll_BW";
            this.bbiUnCheckAll_BW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOffAll_ItemClick);
            // 
            // bbiBW
            // 
            this.bbiBW.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiBW.Caption = "BW";
            this.bbiBW.Id = 7;
            this.bbiBW.Name = "bbiBW";
            this.bbiBW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiBW_ItemClick);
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
            this.barDockControlTop.Manager = this.bmLayers;
            this.barDockControlTop.Size = new System.Drawing.Size(477, 49);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 447);
            this.barDockControlBottom.Manager = this.bmLayers;
            this.barDockControlBottom.Size = new System.Drawing.Size(477, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 49);
            this.barDockControlLeft.Manager = this.bmLayers;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 398);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(477, 49);
            this.barDockControlRight.Manager = this.bmLayers;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 398);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.sbApply);
            this.panelControl1.Controls.Add(this.sbOK);
            this.panelControl1.Controls.Add(this.sbCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 404);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(477, 43);
            this.panelControl1.TabIndex = 5;
            // 
            // sbApply
            // 
            this.sbApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbApply.Location = new System.Drawing.Point(228, 8);
            this.sbApply.Name = "sbApply";
            this.sbApply.Size = new System.Drawing.Size(75, 23);
            this.sbApply.TabIndex = 2;
            this.sbApply.Text = "ÅöáñìïãÞ";
            this.sbApply.Click += new System.EventHandler(this.sbApply_Click);
            // 
            // sbOK
            // 
            this.sbOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOK.Location = new System.Drawing.Point(309, 8);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new System.Drawing.Size(75, 23);
            this.sbOK.TabIndex = 1;
            this.sbOK.Text = "ÓõíÝ÷åéá";
            this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(390, 8);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(75, 23);
            this.sbCancel.TabIndex = 0;
            this.sbCancel.Text = "Áêýñùóç";
            // 
            // xgDrawingLayers
            // 
            this.xgDrawingLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xgDrawingLayers.Location = new System.Drawing.Point(0, 49);
            this.xgDrawingLayers.MainView = this.xgvDrawingLayers;
            this.xgDrawingLayers.Name = "xgDrawingLayers";
            this.xgDrawingLayers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLayerColor,
            this.riLayerVisible,
            this.riLayerType});
            this.xgDrawingLayers.Size = new System.Drawing.Size(477, 355);
            this.xgDrawingLayers.TabIndex = 6;
            this.xgDrawingLayers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.xgvDrawingLayers});
            // 
            // xgvDrawingLayers
            // 
            this.xgvDrawingLayers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDescr,
            this.gcHandle,
            this.gcColor,
            this.gcVisible,
            this.gcDocName,
            this.gcColorBW,
            this.gcVisibleBW});
            this.xgvDrawingLayers.GridControl = this.xgDrawingLayers;
            this.xgvDrawingLayers.Name = "xgvDrawingLayers";
            this.xgvDrawingLayers.OptionsView.ShowGroupPanel = false;
            this.xgvDrawingLayers.OptionsView.ShowIndicator = false;
            this.xgvDrawingLayers.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.xgvDrawingLayers_RowCellClick);
            this.xgvDrawingLayers.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.xgvDrawingLayers_CustomDrawCell);
            this.xgvDrawingLayers.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.xgvDrawingLayers_ShowingEditor);
            this.xgvDrawingLayers.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.xgvDrawingLayers_CustomColumnSort);
            // 
            // gcDescr
            // 
            this.gcDescr.Caption = "ÐåñéãñáöÞ";
            this.gcDescr.FieldName = "Descr";
            this.gcDescr.Name = "gcDescr";
            this.gcDescr.Visible = true;
            this.gcDescr.VisibleIndex = 0;
            this.gcDescr.Width = 149;
            // 
            // gcHandle
            // 
            this.gcHandle.Caption = "Handle";
            this.gcHandle.FieldName = "Handle";
            this.gcHandle.Name = "gcHandle";
            this.gcHandle.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcColor
            // 
            this.gcColor.Caption = "×ñþìá";
            this.gcColor.ColumnEdit = this.riLayerColor;
            this.gcColor.FieldName = "Color";
            this.gcColor.Name = "gcColor";
            this.gcColor.Visible = true;
            this.gcColor.VisibleIndex = 1;
            this.gcColor.Width = 93;
            // 
            // riLayerColor
            // 
            this.riLayerColor.AutoHeight = false;
            this.riLayerColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLayerColor.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riLayerColor.Name = "riLayerColor";
            // 
            // gcVisible
            // 
            this.gcVisible.Caption = "Ïñáôü";
            this.gcVisible.ColumnEdit = this.riLayerVisible;
            this.gcVisible.FieldName = "Visible";
            this.gcVisible.Name = "gcVisible";
            this.gcVisible.Visible = true;
            this.gcVisible.VisibleIndex = 2;
            this.gcVisible.Width = 67;
            // 
            // riLayerVisible
            // 
            this.riLayerVisible.AutoHeight = false;
            this.riLayerVisible.Name = "riLayerVisible";
            this.riLayerVisible.ValueChecked = 1;
            this.riLayerVisible.ValueUnchecked = 0;
            // 
            // gcDocName
            // 
            this.gcDocName.Caption = "DocName";
            this.gcDocName.FieldName = "DocName";
            this.gcDocName.Name = "gcDocName";
            // 
            // gcColorBW
            // 
            this.gcColorBW.Caption = "Color BW";
            this.gcColorBW.ColumnEdit = this.riLayerColor;
            this.gcColorBW.FieldName = "ColorBW";
            this.gcColorBW.Name = "gcColorBW";
            this.gcColorBW.Visible = true;
            this.gcColorBW.VisibleIndex = 3;
            this.gcColorBW.Width = 101;
            // 
            // gcVisibleBW
            // 
            this.gcVisibleBW.Caption = "Visible BW";
            this.gcVisibleBW.ColumnEdit = this.riLayerVisible;
            this.gcVisibleBW.FieldName = "VisibleBW";
            this.gcVisibleBW.Name = "gcVisibleBW";
            this.gcVisibleBW.Visible = true;
            this.gcVisibleBW.VisibleIndex = 4;
            this.gcVisibleBW.Width = 65;
            // 
            // riLayerType
            // 
            this.riLayerType.AutoHeight = false;
            this.riLayerType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLayerType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Âïçèçôéêü", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ÌÝôñçóç", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Layer", 2, 2)});
            this.riLayerType.Name = "riLayerType";
            // 
            // LayersFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 470);
            this.Controls.Add(this.xgDrawingLayers);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "LayersFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Layers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LayersFrm_FormClosing);
            this.Load += new System.EventHandler(this.LayersFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xgDrawingLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgvDrawingLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLayerColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLayerVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLayerType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarManager bmLayers;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton sbOK;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraGrid.GridControl xgDrawingLayers;
        private DevExpress.XtraGrid.Views.Grid.GridView xgvDrawingLayers;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescr;
        private DevExpress.XtraGrid.Columns.GridColumn gcHandle;
        private DevExpress.XtraGrid.Columns.GridColumn gcColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit riLayerColor;
        private DevExpress.XtraGrid.Columns.GridColumn gcVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riLayerVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riLayerType;
        private DevExpress.XtraBars.BarButtonItem bbiCheckAll_Color;
        private DevExpress.XtraBars.BarButtonItem bbiUnCheckAll_Color;
        private DevExpress.XtraEditors.SimpleButton sbApply;
        private DevExpress.XtraGrid.Columns.GridColumn gcDocName;
        private DevExpress.XtraGrid.Columns.GridColumn gcColorBW;
        private DevExpress.XtraGrid.Columns.GridColumn gcVisibleBW;
        private DevExpress.XtraBars.BarSubItem bbiCheckAll;
        private DevExpress.XtraBars.BarSubItem bbiUnCheckAll;
        private DevExpress.XtraBars.BarButtonItem bbiUnCheckAll_BW;
        private DevExpress.XtraBars.BarButtonItem bbiCheckAll_BW;
        private DevExpress.XtraBars.BarButtonItem bbiBW;
        private DevExpress.XtraBars.BarButtonItem bbiUnCheckAll__NoBW;
        private DevExpress.XtraBars.BarButtonItem bbiCheckAll__NoBW;
    }
}
