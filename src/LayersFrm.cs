/*
 * Shows the layers of a VectorDraw document in a grid, lets the user flip each layer's visibility
 * (normal and BW columns) and edit BW colours, then writes the choices back into the document. The
 * full constructor loads the rows through vdDocumentExt.GetAlcLayers, and Load shows either the BW
 * or the non-BW toolbar items according to m_BWEnabled. Apply, OK and the BW button all run
 * ApplySettings. It reads one visibility column per row, finds the layer by handle and file name,
 * freezes or thaws it, then saves the sheet flags and redraws.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ILVSLib;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using exnLib;
using System.ComponentModel;
using exnMediatorLib;
using VectorDraw.Professional;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using DevExpress.Data;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using System.IO;
using VectorDraw.Serialize;

namespace miraRix
{
    public partial class LayersFrm : ilForm
    {
        private Guid m_SheetId;
        private SheetFlags m_SheetFlags;
        /// <summary>
        /// When true, the BW columns and the Check/Uncheck submenus are shown; when false, only the
        /// two no-BW buttons remain.
        /// </summary>
        private bool m_BWEnabled;

        /// <summary>
        /// Used only for its ProjGID in the notifications sent by bbiBW_ItemClick.
        /// </summary>
        private IProjectDomainExt m_Proj = null;

        /// <summary>
        /// The grid's data source; AdjustSheetFlags saves this list, so BW colours edited in the
        /// grid reach the sheet flags.
        /// </summary>
        public BindingList<alcLayer> m_Layers { get; set; }

        private vdDocument m_Doc { get; set; }

        public LayersFrm()
        {
            InitializeComponent();
        }

        public LayersFrm(Guid operationId)
            : base(operationId)
        {
            InitializeComponent();
            PrepareControls(bmLayers, null);
        }

        /// <summary>
        /// The document and the sheet flags must be assigned before InitDrawingLayersTable, which
        /// reads both. docInBW sets the BW button's Down state, which picks the visibility column
        /// ApplySettings reads.
        /// </summary>
        public LayersFrm(Guid operationId, IProjectDomainExt proj, vdDocument doc, Guid sheetId, SheetFlags sheetFlags, bool docInBW, bool bwEnabled)
            : base(operationId)
        {
            InitializeComponent();

            m_Doc = doc;
            m_Proj = proj;
            m_SheetId = sheetId;
            m_SheetFlags = sheetFlags;
            bbiBW.Down = docInBW;
            m_BWEnabled = bwEnabled;
            InitDrawingLayersTable();
        }

        private void LayersFrm_Load(object sender, EventArgs e)
        {
            // The layout is restored first, so the BW column visibility set below overrides
            // whatever the stored layout held.
            ilLIB.RestoreControlLayout(this, "Extraxion");
            PrepareControls(bmLayers, null);
            PrepareDXPopupMenuItem(xgDrawingLayers, "ResetLayout");

            if (m_BWEnabled)
            {
                bbiCheckAll__NoBW.Visibility = BarItemVisibility.Never;
                bbiUnCheckAll__NoBW.Visibility = BarItemVisibility.Never;
                gcColorBW.Visible = true;  
                gcVisibleBW.Visible = true;  
            }
            else
            {
                bbiCheckAll.Visibility = BarItemVisibility.Never;
                bbiUnCheckAll.Visibility = BarItemVisibility.Never;
                bbiBW.Visibility = BarItemVisibility.Never;
                gcColorBW.Visible = false;
                gcVisibleBW.Visible = false;
            }
        }

        private void LayersFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ilLIB.SaveControlLayout(this, "Extraxion");
        }

        public override void SetControlsLayoutVersion()
        {
            base.SetControlsLayoutVersion();
            FrmLayoutVersion = "752547FC-AC55-481B-8074-C2CA2DB82FF7";
            xgDrawingLayers.MainView.OptionsLayout.LayoutVersion = "A1FC4CB0-2863-40F3-8F26-55F740D74294";
        }

        public override void ExportFormToXLS(string XLSFilename)
        {
            ilLIB.ExportFormControls(XLSFilename, this, bmLayers);
        }

        /// <summary>
        /// Whichever branch runs, the list is then replaced by a new one built from GetAlcLayers,
        /// so the grid is always bound to a fresh list. Every column is made read-only and
        /// custom-sorted; only gcColorBW is made editable again.
        /// </summary>
        private void InitDrawingLayersTable()
        {
            if (m_Layers != null)
                m_Layers.Clear();
            else
                m_Layers = new BindingList<alcLayer>();
            
            m_Layers = new BindingList<alcLayer>(vdDocumentExt.GetAlcLayers(m_Doc, m_SheetFlags));
            
            ilUIUtils.AssignDataSource(xgDrawingLayers, m_Layers);

            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in xgvDrawingLayers.Columns)
            {
                gc.OptionsColumn.AllowEdit = false;
                gc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
                gc.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            }
            gcColorBW.OptionsColumn.AllowEdit = true;
        }

        private void xgvDrawingLayers_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // The visibility columns allow no editing, so a click toggles the value directly: Show
            // becomes Hide, and any other value becomes Show.
            if ((e.Column == gcVisible) || (e.Column == gcVisibleBW))
                xgvDrawingLayers.SetFocusedRowCellValue(e.Column, (int)(e.CellValue) == (int)(AlcItemVisibilityEnum.Show) ? (int)AlcItemVisibilityEnum.Hide : (int)AlcItemVisibilityEnum.Show);
        }

        /// <summary>
        /// Compares only the file name part of aDoc.FileName. A matching document ends the search
        /// even when it lacks the handle. Otherwise the search goes depth-first through external
        /// references and returns the first layer found, or null.
        /// </summary>
        private vdLayer GetLayer(vdDocument aDoc, ulong aHandle, string docFname)
        {
            if (ilLIB.IsEqual(Path.GetFileName(aDoc.FileName), docFname))
                return (vdLayer)aDoc.FindFromHandle(new vdHandle(aHandle), typeof(vdLayer));
            else
            {
                foreach (vdDocument doc in aDoc.ExternalReferences)
                {
                    vdLayer layer = GetLayer(doc, aHandle, docFname);
                    if (layer != null)
                        return layer;
                }
                return null;
            }
        }

        private void AdjustSheetFlags()
        {
            if(m_SheetFlags==null)
                return;

            // Persists the grid rows; layer colours are pushed into the document only while the BW
            // button is down.
            m_SheetFlags.Save(m_Layers.ToList());
            if (bbiBW.Down) m_SheetFlags.SetLayersColor(m_Doc);
        }

        private void ApplySettings()
        {
            var savedFP = m_Doc.FileProperties.FilePermissions;
            vdLayer savedLayer = null;
            try
            {
                // Forced to ReadWrite for the layer changes; the finally block puts back the saved
                // value even if a row throws.
                m_Doc.FileProperties.FilePermissions = vdFileProperties.FilePermissionsEnum.ReadWrite;

                m_Doc.EmptyLayer();
                savedLayer = m_Doc.ActiveLayer;
                // The empty layer is thawed and made active so the loop can freeze the previously
                // active layer; the finally block makes it active again only if it stayed
                // unfrozen.
                m_Doc.EmptyLayer().SetFrozen(false);
                m_Doc.ActiveLayer = m_Doc.EmptyLayer();

                for (int i = 0; i < xgvDrawingLayers.RowCount; i++)
                {
                    // 1 and 0 match the check editor's checked and unchecked values; any other
                    // value leaves the layer as it is.
                    int af = (int)xgvDrawingLayers.GetRowCellValue(i, bbiBW.Down ? gcVisibleBW : gcVisible);
                    ulong aHandle = (ulong)(xgvDrawingLayers.GetRowCellValue(i, gcHandle));

                    vdLayer layer = GetLayer(m_Doc, aHandle, xgvDrawingLayers.GetRowCellValue(i, gcDocName).ToString());
                    // A missing layer throws and stops the remaining rows, so sheet flags are not
                    // saved and no redraw happens.
                    if (layer == null)
                        ilLIB.ThrowExceptionSNH("Layer not found");
                    if (af == 1)
                    {
                        if (layer.IsFrozen())
                            layer.SetFrozen(false);
                    }
                    else if (af == 0)
                    {
                        if (!layer.IsFrozen())
                        {
                            try
                            {
                                // A failed freeze is ignored so the other rows are still
                                // processed.
                                layer.SetFrozen();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                AdjustSheetFlags();
                m_Doc.Redraw(true);
            }
            finally
            {
                if (savedLayer != null)
                    if (!savedLayer.IsFrozen())
                        m_Doc.ActiveLayer = savedLayer;
                m_Doc.FileProperties.FilePermissions = savedFP;
            }
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            ApplySettings();
            // Set only after ApplySettings returns, so an exception leaves the dialog open.
            DialogResult = DialogResult.OK;
        }

        private void bbiOnAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the "Check all BW" item targets the BW column; the colour and no-BW items both
            // set gcVisible. Changes stay in the grid until Apply or OK.
            for (int i = 0; i < xgvDrawingLayers.RowCount; i++)
                xgvDrawingLayers.SetRowCellValue(i, e.Item == bbiCheckAll_BW ? gcVisibleBW : gcVisible, (int)AlcItemVisibilityEnum.Show);
        }

        private void bbiOffAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < xgvDrawingLayers.RowCount; i++)
                xgvDrawingLayers.SetRowCellValue(i, e.Item == bbiUnCheckAll_BW ? gcVisibleBW : gcVisible, (int)AlcItemVisibilityEnum.Hide);
        }

        private void sbApply_Click(object sender, EventArgs e)
        {
            ApplySettings();
        }

        private void xgvDrawingLayers_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if ((e.Column == gcColor) || (e.Column == gcColorBW))
            {
                // Orders rows by the difference of the colours' ARGB integers; sorts on other
                // columns are left to the grid's default comparison.
                e.Result = e.Column == gcColor ? (e.RowObject1 as alcLayer).Color.ToArgb() - (e.RowObject2 as alcLayer).Color.ToArgb() : (e.RowObject1 as alcLayer).ColorBW.ToArgb() - (e.RowObject2 as alcLayer).ColorBW.ToArgb();
                e.Handled = true;
            }
        }

        private void xgvDrawingLayers_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (CellIsReadOnly(e.RowHandle, e.Column))
            {
                // A gradient whose two ends share one colour paints a plain fill, so read-only
                // colour cells show only the row background, not the swatch.
                Color color = e.RowHandle == ((DevExpress.XtraGrid.Views.Base.ColumnView)(xgvDrawingLayers)).FocusedRowHandle ?
                   xgvDrawingLayers.Appearance.SelectedRow.BackColor : ilLIB.MainFrmIntfc.DefAppearance.BackColor;
                using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, color, color, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                e.Handled = true;
            }
        }

        private bool CellIsReadOnly(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn clmn)
        {
            if ((clmn == gcColor) || (clmn == gcColorBW))
            {
                object lName = xgvDrawingLayers.GetRowCellValue(rowHandle, gcDescr);
                // A cell is read-only when the row's Descr names a layer that LayerIsSpecial
                // reports true for; a non-string Descr gives false.
                return ((lName is string) && (m_Doc.Layers.FindName(lName.ToString())).LayerIsSpecial());
            }
            else
                return false;
        }

        private void xgvDrawingLayers_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Stops the colour editor from opening on the cells that CustomDrawCell blanks out.
            e.Cancel = CellIsReadOnly(xgvDrawingLayers.FocusedRowHandle, xgvDrawingLayers.FocusedColumn);
        }

        private void bbiBW_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reports the button's current Down state for this sheet. Only when it is off does a
            // second message carry the document. The layers are then re-applied using the column
            // that matches the new state.
            ILVSLib.Notifications.NotificationsManager.SendNotification(new SheetNotificationMessage(DrawingNotificationCode.DrawingInBW, m_Proj.ProjGID, new SheetSpecNtfMsg { SheetId = m_SheetId, InBW = bbiBW.Down }));
            if (!bbiBW.Down) ILVSLib.Notifications.NotificationsManager.SendNotification(new ProjectViewNotificationMessage(ProjectViewNotificationCode.VdIdentityChanged, m_Proj.ProjGID, m_Doc));
            ApplySettings();
        }
    }
}
