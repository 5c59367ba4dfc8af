/*
 * Edits the PDF import settings in a property grid. The constructor loads an ImportDrawingParams
 * object into the grid, and OK writes it back with Save. One check-box editor is shared by the
 * IgnorePoints, ConvertWhiteElements and PdfToVectorOriginal rows. Any change through that editor
 * re-runs SetOriginalVersionParams, which locks or unlocks the interpreter rows according to
 * PdfToVectorOriginal.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ILVSLib;
using ILStandardLIB;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid.Rows;

namespace miraRix
{
    public class ImportDrawingParamsFrm : ilFormDialog
    {
        #region Constructor

        public ImportDrawingParamsFrm(Guid operationId) : base(operationId)
        {
            InitializeComponent();

            PrepareControls(null, null, null, false);

            // The loaded object must be in place before SetOriginalVersionParams runs below,
            // because that method casts SelectedObject and reads its flag.
            pgcImportDrawingParams.SelectedObject = ImportDrawingParams.Load();

            AdjustStandardButtonsPositions(true, true);

            pdcImportDrawingParams.AutoHeight = true;

            SetOriginalVersionParams();
        }

        #endregion

        #region Public Methods

        public override void ExportFormToXLS(string XLSFilename)
        {
            ilLIB.ExportFormControls(XLSFilename, this, null);
        }

        #endregion

        #region Private Methods

        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl pdcImportDrawingParams;
        private DevExpress.XtraVerticalGrid.PropertyGridControl pgcImportDrawingParams;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow crGeneral;
        private PGridEditorRow erPln2PointDist;
        private PGridEditorRow erTextWidthFactor;
        private PGridEditorRow erTextHeightFactor;
        private PGridEditorRow erCheckWithPreviousNo;
        private PGridEditorRow erMaxEntitiesNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riCheckBox;
        private PGridEditorRow erIgnorePoints;
        private PGridEditorRow erDpi;
        private EditorRow erConvertWhiteElements;
        private EditorRow erPdfToVectorOriginal;

        /// <summary>
        /// Posting and closing the active editor first commits a check box toggled a moment ago, so
        /// the flag read here is the new value and not the previous one. When PdfToVectorOriginal
        /// is false, the seven rows that only feed the interpreter become read-only, while Dpi and
        /// the flag row itself stay editable.
        /// </summary>
        private void SetOriginalVersionParams()
        {
            pgcImportDrawingParams.PostEditor();
            pgcImportDrawingParams.CloseEditor();

            bool convert = !((pgcImportDrawingParams.SelectedObject as ImportDrawingParams).PdfToVectorOriginal);

            erCheckWithPreviousNo.Properties.ReadOnly = convert;
            erConvertWhiteElements.Properties.ReadOnly = convert;
            erIgnorePoints.Properties.ReadOnly = convert;
            erMaxEntitiesNo.Properties.ReadOnly = convert;
            erTextWidthFactor.Properties.ReadOnly = convert;
            erPln2PointDist.Properties.ReadOnly = convert;
            erTextHeightFactor.Properties.ReadOnly = convert;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            //---------------------------------------------------------------------------------------------
            pgcImportDrawingParams.PostEditor();
            // Committing the open editor before Save keeps a value that is still being typed from
            // being lost.
            pgcImportDrawingParams.CloseEditor();

            (pgcImportDrawingParams.SelectedObject as ImportDrawingParams).Save();
        }
        //-------------------------------------------------------------------------------------------------
        private void riCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This handler fires for every row that uses riCheckBox, not only PdfToVectorOriginal.
            // Re-evaluating on the other rows changes nothing, because the method reads only that
            // one flag.
            SetOriginalVersionParams();
        }
        #endregion

        #region SystemCode

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //-------------------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.pdcImportDrawingParams = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.pgcImportDrawingParams = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.riCheckBox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.crGeneral = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.erDpi = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.erIgnorePoints = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.erMaxEntitiesNo = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.erCheckWithPreviousNo = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.erTextHeightFactor = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.erPln2PointDist = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.erTextWidthFactor = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.erConvertWhiteElements = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erPdfToVectorOriginal = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).BeginInit();
            this.pcDialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgcImportDrawingParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pcDialog
            // 
            this.pcDialog.Location = new System.Drawing.Point(0, 261);
            this.pcDialog.Size = new System.Drawing.Size(436, 43);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(-682, 8);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-583, 8);
            // 
            // ttcCommon
            // 
            this.ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ttcCommon.Appearance.Options.UseFont = true;
            // 
            // pdcImportDrawingParams
            // 
            this.pdcImportDrawingParams.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pdcImportDrawingParams.Location = new System.Drawing.Point(0, 191);
            this.pdcImportDrawingParams.Name = "pdcImportDrawingParams";
            this.pdcImportDrawingParams.PropertyGrid = this.pgcImportDrawingParams;
            this.pdcImportDrawingParams.Size = new System.Drawing.Size(436, 70);
            this.pdcImportDrawingParams.TabIndex = 10;
            this.pdcImportDrawingParams.TabStop = false;
            // 
            // pgcImportDrawingParams
            // 
            this.pgcImportDrawingParams.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.pgcImportDrawingParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgcImportDrawingParams.Location = new System.Drawing.Point(0, 0);
            this.pgcImportDrawingParams.Name = "pgcImportDrawingParams";
            this.pgcImportDrawingParams.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.pgcImportDrawingParams.RecordWidth = 42;
            this.pgcImportDrawingParams.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riCheckBox});
            this.pgcImportDrawingParams.RowHeaderWidth = 158;
            this.pgcImportDrawingParams.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.crGeneral});
            this.pgcImportDrawingParams.Size = new System.Drawing.Size(436, 191);
            this.pgcImportDrawingParams.TabIndex = 11;
            // 
            // riCheckBox
            // 
            this.riCheckBox.AutoHeight = false;
            this.riCheckBox.Name = "riCheckBox";
            this.riCheckBox.CheckedChanged += new System.EventHandler(this.riCheckBox_CheckedChanged);
            // 
            // crGeneral
            // 
            this.crGeneral.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.erDpi,
            this.erPdfToVectorOriginal,
            this.erIgnorePoints,
            this.erMaxEntitiesNo,
            this.erCheckWithPreviousNo,
            this.erTextHeightFactor,
            this.erPln2PointDist,
            this.erTextWidthFactor,
            this.erConvertWhiteElements});
            this.crGeneral.Name = "crGeneral";
            this.crGeneral.Properties.Caption = "Pdf parameters";
            // 
            // erDpi
            // 
            this.erDpi.Name = "erDpi";
            this.erDpi.Properties.Caption = "Dpi";
            this.erDpi.Properties.FieldName = "Dpi";
            // 
            // erIgnorePoints
            // 
            this.erIgnorePoints.IsChildRowsLoaded = true;
            this.erIgnorePoints.Name = "erIgnorePoints";
            this.erIgnorePoints.Properties.Caption = "IgnorePoints";
            this.erIgnorePoints.Properties.FieldName = "IgnorePoints";
            this.erIgnorePoints.Properties.RowEdit = this.riCheckBox;
            // 
            // erMaxEntitiesNo
            // 
            this.erMaxEntitiesNo.Height = 16;
            this.erMaxEntitiesNo.IsChildRowsLoaded = true;
            this.erMaxEntitiesNo.Name = "erMaxEntitiesNo";
            this.erMaxEntitiesNo.Properties.Caption = "MaxEntitiesNo";
            this.erMaxEntitiesNo.Properties.FieldName = "MaxEntitiesNo";
            // 
            // erCheckWithPreviousNo
            // 
            this.erCheckWithPreviousNo.Height = 16;
            this.erCheckWithPreviousNo.IsChildRowsLoaded = true;
            this.erCheckWithPreviousNo.Name = "erCheckWithPreviousNo";
            this.erCheckWithPreviousNo.Properties.Caption = "CheckWithPreviousNo";
            this.erCheckWithPreviousNo.Properties.FieldName = "CheckWithPreviousNo";
            // 
            // erTextHeightFactor
            // 
            this.erTextHeightFactor.Height = 16;
            this.erTextHeightFactor.IsChildRowsLoaded = true;
            this.erTextHeightFactor.Name = "erTextHeightFactor";
            this.erTextHeightFactor.Properties.Caption = "TextHeightFactor";
            this.erTextHeightFactor.Properties.FieldName = "TextHeightFactor";
            // 
            // erPln2PointDist
            // 
            this.erPln2PointDist.IsChildRowsLoaded = true;
            this.erPln2PointDist.Name = "erPln2PointDist";
            this.erPln2PointDist.Properties.Caption = "Pln2PointDist";
            this.erPln2PointDist.Properties.FieldName = "Pln2PointDist";
            // 
            // erTextWidthFactor
            // 
            this.erTextWidthFactor.Height = 16;
            this.erTextWidthFactor.IsChildRowsLoaded = true;
            this.erTextWidthFactor.Name = "erTextWidthFactor";
            this.erTextWidthFactor.Properties.Caption = "TextWidthFactor";
            this.erTextWidthFactor.Properties.FieldName = "TextWidthFactor";
            // 
            // erConvertWhiteElements
            // 
            this.erConvertWhiteElements.Name = "erConvertWhiteElements";
            this.erConvertWhiteElements.Properties.Caption = "ConvertWhiteElements";
            this.erConvertWhiteElements.Properties.FieldName = "ConvertWhiteElements";
            this.erConvertWhiteElements.Properties.RowEdit = this.riCheckBox;
            // 
            // erPdfToVectorOriginal
            // 
            this.erPdfToVectorOriginal.Name = "erPdfToVectorOriginal";
            this.erPdfToVectorOriginal.Properties.Caption = "PdfToVectorOriginal";
            this.erPdfToVectorOriginal.Properties.FieldName = "PdfToVectorOriginal";
            this.erPdfToVectorOriginal.Properties.RowEdit = this.riCheckBox;
            // 
            // ImportDrawingParamsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(436, 304);
            this.Controls.Add(this.pgcImportDrawingParams);
            this.Controls.Add(this.pdcImportDrawingParams);
            this.Name = "ImportDrawingParamsFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import drawings parameters";
            this.Controls.SetChildIndex(this.pcDialog, 0);
            this.Controls.SetChildIndex(this.pdcImportDrawingParams, 0);
            this.Controls.SetChildIndex(this.pgcImportDrawingParams, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).EndInit();
            this.pcDialog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgcImportDrawingParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheckBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
