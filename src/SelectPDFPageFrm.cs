/*
 * Lets the user choose one page of a PDF file. GetPDFPage counts the pages and skips the dialog
 * for a single-page file. Otherwise it shows the form with its page editor limited to the file's
 * page range. A preview button opens the file itself so the user can look before choosing.
 */
using DevExpress.XtraEditors;
using ILStandardLIB;
using ILVSLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bririzoLib;

namespace miraRix
{
  public class SelectPDFPageFrm : ilFormDialog
  {
    private string m_Fname;

    /// <summary>
    /// Static method, ru-up before the execution of SelectPDFPageFrm-frmSelectPDFPage, so that clients will not
    /// worry to call the constructor and release it.
    /// </summary>
    /// <param name="fname">PDF file name</param>
    /// <returns>Page no. selected</returns>
    public static int GetPDFPage(string fname)
    {
      int TotalPages = bririzoLibExt.PagesInPDF(fname);

      // A single page returns 1 at once, and a cancelled dialog falls through to 0, which callers
      // can tell apart from any selectable page because selection starts at 1.
      if (TotalPages == 1)
        return 1; // skip dialog box

      using (SelectPDFPageFrm frm = new SelectPDFPageFrm(Guid.Empty, TotalPages, fname))
      {
        if (frm.ShowDialog() == DialogResult.OK)
          return frm.PageNoSelected;
      }
      return 0;
    }

    /// <summary>
    /// UI Control based constructor
    /// </summary>
    /// <param name="operationId">Inherited - If you want to skip standard message, pass the constant message Id (;))</param>
    /// <param name="totalPages">Total number of pages in file - so that we defne the upper limit</param>
    public SelectPDFPageFrm(Guid operationId, int totalPages, string fname) : base(operationId)
    {
      InitializeComponent();

      PrepareControls(null, null, null, false);
      m_Fname = fname;

      // Pages are numbered from 1, and the editor starts on the first page.
      sePageNo.Properties.MinValue = 1;
      sePageNo.Properties.MaxValue = totalPages;
      sePageNo.Value = 1;

      AdjustStandardButtonsPositions(true, true);
    }

    public int PageNoSelected
    {
      // The editor holds a decimal, which is cast to int here.
      get { return (int)sePageNo.Value; }
    }

    private void sbOpenPDF_Click(object sender, EventArgs e)
    {
      // Opens the same file the page count came from, using ilLIB.OpenFile.
      ilLIB.OpenFile(m_Fname);
    }

    private DevExpress.XtraEditors.SpinEdit sePageNo;
    private DevExpress.XtraEditors.LabelControl lblPageNo;
    private DevExpress.XtraEditors.SimpleButton sbOpenPDF;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      this.sePageNo = new DevExpress.XtraEditors.SpinEdit();
      this.lblPageNo = new DevExpress.XtraEditors.LabelControl();
      this.sbOpenPDF = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).BeginInit();
      this.pcDialog.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.sePageNo.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // pcDialog
      // 
      this.pcDialog.Location = new System.Drawing.Point(0, 124);
      this.pcDialog.Size = new System.Drawing.Size(232, 43);
      // 
      // btnOk
      // 
      this.btnOk.Location = new System.Drawing.Point(64, 8);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(145, 8);
      // 
      // ttcCommon
      // 
      this.ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
      this.ttcCommon.Appearance.Options.UseFont = true;
      // 
      // sePageNo
      // 
      this.sePageNo.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.sePageNo.Location = new System.Drawing.Point(118, 27);
      this.sePageNo.Name = "sePageNo";
      this.sePageNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.sePageNo.Properties.IsFloatValue = false;
      this.sePageNo.Properties.Mask.EditMask = "N00";
      this.sePageNo.Size = new System.Drawing.Size(47, 20);
      this.sePageNo.TabIndex = 1;
      // 
      // lblPageNo
      // 
      this.lblPageNo.Location = new System.Drawing.Point(25, 30);
      this.lblPageNo.Name = "lblPageNo";
      this.lblPageNo.Size = new System.Drawing.Size(63, 13);
      this.lblPageNo.TabIndex = 2;
      this.lblPageNo.Text = "Page number";
      // 
      // sbOpenPDF
      // 
      this.sbOpenPDF.Location = new System.Drawing.Point(25, 66);
      this.sbOpenPDF.Name = "sbOpenPDF";
      this.sbOpenPDF.Size = new System.Drawing.Size(156, 23);
      this.sbOpenPDF.TabIndex = 3;
      this.sbOpenPDF.Text = "Preview PDF file";
      this.sbOpenPDF.Click += new System.EventHandler(this.sbOpenPDF_Click);
      // 
      // SelectPDFPageFrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(232, 167);
      this.Controls.Add(this.lblPageNo);
      this.Controls.Add(this.sbOpenPDF);
      this.Controls.Add(this.sePageNo);
      this.Name = "SelectPDFPageFrm";
      this.Text = "Select page";
      this.Controls.SetChildIndex(this.sePageNo, 0);
      this.Controls.SetChildIndex(this.sbOpenPDF, 0);
      this.Controls.SetChildIndex(this.lblPageNo, 0);
      this.Controls.SetChildIndex(this.pcDialog, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).EndInit();
      this.pcDialog.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.sePageNo.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
