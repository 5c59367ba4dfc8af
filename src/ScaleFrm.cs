/*
 * Asks for a single length in the drawing's unit style and returns it as ScaleLength. The
 * constructor reads the unit type and decimal count from the drawing properties and shows only the
 * matching tab. On Load, each editor is bound to a public property, so user edits land in those
 * properties. ScaleLength then reads those properties for the current unit type: directly for
 * decimal units, or by formatting and parsing a feet-inch string for the other types.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ILVSLib;
using VectorDraw.Geometry;

namespace miraRix
{
  public class ScaleFrm : ilFormDialog
  {
    public ScaleFrm(Guid operationId, bririzoLib.IDrawingProperties drngProps) : base(operationId)
    {
      InitializeComponent();
      PrepareControls(null, null, null, false);

      // With no drawing properties, fUnitType keeps its field default and fDecimalPlaces stays 0.
      if (drngProps != null)
      {
        fUnitType = (LUnits.LUnitType)drngProps.UnitsType;
        fDecimalPlaces = drngProps.ScaleDecimalsNo;
      }

      // Every tab is hidden first, so only the one picked below is visible; a unit type without a
      // case leaves all tabs hidden.
      foreach (DevExpress.XtraTab.XtraTabPage page in xtcLength.TabPages)
        page.PageVisible = false;

      switch (fUnitType)
      {
        case LUnits.LUnitType.luDecimal:
          tpMetric.PageVisible = true;
          break;
        case LUnits.LUnitType.luArchitectural:
          tpUSArchitectural.PageVisible = true;
          break;
        case LUnits.LUnitType.luEngineering:
          tpUSEngineering.PageVisible = true;
          break;
        default:
          break;
      }

      if (drngProps != null && fUnitType == LUnits.LUnitType.luDecimal)
        lblMeters.Text = drngProps.Unit;

      AdjustStandardButtonsPositions(true, true);
    }

    #region Implementation of properties

    /// <summary>
    /// Recomputed on each read from the bound properties. For architectural units, feet 2, inches 6
    /// and fraction 1/2 form the text 2'-6 1/2" before parsing, and the parsed value is then
    /// divided by 12.
    /// </summary>
    public double ScaleLength
    {
      get
      {
        if (fUnitType == LUnits.LUnitType.luDecimal)
          return m_Meters;
        else
        {
          LUnits _vdLUnits = new LUnits(fUnitType, fDecimalPlaces,
                                                               (LUnits.LZeroSuppression)1);

          string StringLength;
          if (fUnitType == LUnits.LUnitType.luArchitectural)
            StringLength = string.Format(@"{0}'-{1} {2}/{3}""", m_Feet, m_Inches, m_InchesNominator, m_InchesDenominator);
          else
            StringLength = string.Format(@"{0}'-{1}", m_FeetEng, ilLIB.Num2Calc(m_InchesEng.ToString()));

          return _vdLUnits.LengthFromString(StringLength) / 12;
        }
      }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// The OK button's DialogResult is None in the designer, so the dialog closes only through the
    /// assignment at the end of this handler.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      if (ilLIB.IsZero(ScaleLength) || ScaleLength < 0)
      {
        ilLIB.MessageExceptionRsrc("LengthShouldBeGreaterThanZero");
      }
      DialogResult = DialogResult.OK;
    }

    private void ScaleFrm_Load(object sender, EventArgs e)
    {
      // Bindings name their properties by string, so renaming an m_ property breaks its binding
      // without a compile error.
      teMeters.DataBindings.Add("Text", this, "m_Meters");
      seFeet.DataBindings.Add("Value", this, "m_Feet");
      seInches.DataBindings.Add("Value", this, "m_Inches");
      seInchesNominator.DataBindings.Add("Value", this, "m_InchesNominator");
      seInchesDenominator.DataBindings.Add("Value", this, "m_InchesDenominator");
      seFeetEng.DataBindings.Add("Value", this, "m_FeetEng");
      seInchesEng.DataBindings.Add("Value", this, "m_InchesEng");

      // Focus goes to the first editor on the visible tab; a unit type without a case leaves the
      // active control as it is.
      switch (fUnitType)
      {
        case LUnits.LUnitType.luDecimal:
          ActiveControl = teMeters;
          break;
        case LUnits.LUnitType.luArchitectural:
          ActiveControl = seFeet;
          break;
        case LUnits.LUnitType.luEngineering:
          ActiveControl = seFeetEng;
          break;
        default:
          break;
      }

      if (ActiveControl is TextEdit)
        ((ActiveControl as TextEdit)).SelectAll();
    }

    public double m_Meters { get; set; }

    public int m_Feet { get; set; }

    public int m_Inches { get; set; }

    public int m_InchesNominator { get; set; }

    public int m_InchesDenominator { get; set; }

    public int m_FeetEng { get; set; }

    public double m_InchesEng { get; set; }

    #endregion

    /// <summary>
    /// Builds the three unit tabs, with each spin editor starting at 0.
    /// </summary>
    private void InitializeComponent()
    {
      this.xtcLength = new DevExpress.XtraTab.XtraTabControl();
      this.tpMetric = new DevExpress.XtraTab.XtraTabPage();
      this.teMeters = new DevExpress.XtraEditors.TextEdit();
      this.lblMeters = new DevExpress.XtraEditors.LabelControl();
      this.tpUSArchitectural = new DevExpress.XtraTab.XtraTabPage();
      this.seInchesDenominator = new DevExpress.XtraEditors.SpinEdit();
      this.lblDash = new DevExpress.XtraEditors.LabelControl();
      this.seInchesNominator = new DevExpress.XtraEditors.SpinEdit();
      this.lblFraction = new DevExpress.XtraEditors.LabelControl();
      this.seInches = new DevExpress.XtraEditors.SpinEdit();
      this.lblInches = new DevExpress.XtraEditors.LabelControl();
      this.seFeet = new DevExpress.XtraEditors.SpinEdit();
      this.lblFeet = new DevExpress.XtraEditors.LabelControl();
      this.tpUSEngineering = new DevExpress.XtraTab.XtraTabPage();
      this.seInchesEng = new DevExpress.XtraEditors.SpinEdit();
      this.lblInchesEng = new DevExpress.XtraEditors.LabelControl();
      this.seFeetEng = new DevExpress.XtraEditors.SpinEdit();
      this.lblFeetEng = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).BeginInit();
      this.pcDialog.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.xtcLength)).BeginInit();
      this.xtcLength.SuspendLayout();
      this.tpMetric.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.teMeters.Properties)).BeginInit();
      this.tpUSArchitectural.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.seInchesDenominator.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.seInchesNominator.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.seInches.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.seFeet.Properties)).BeginInit();
      this.tpUSEngineering.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.seInchesEng.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.seFeetEng.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // pcDialog
      // 
      this.pcDialog.Location = new System.Drawing.Point(0, 88);
      this.pcDialog.Size = new System.Drawing.Size(329, 43);
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnOk.Location = new System.Drawing.Point(150, 8);
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(240, 8);
      // 
      // xtcLength
      // 
      this.xtcLength.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtcLength.Location = new System.Drawing.Point(0, 0);
      this.xtcLength.Name = "xtcLength";
      this.xtcLength.SelectedTabPage = this.tpMetric;
      this.xtcLength.Size = new System.Drawing.Size(329, 131);
      this.xtcLength.TabIndex = 1;
      this.xtcLength.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpMetric,
            this.tpUSArchitectural,
            this.tpUSEngineering});
      // 
      // tpMetric
      // 
      this.tpMetric.Controls.Add(this.teMeters);
      this.tpMetric.Controls.Add(this.lblMeters);
      this.tpMetric.Name = "tpMetric";
      this.tpMetric.Size = new System.Drawing.Size(323, 103);
      this.tpMetric.Text = "Metric";
      // 
      // teMeters
      // 
      this.teMeters.Location = new System.Drawing.Point(51, 18);
      this.teMeters.Name = "teMeters";
      this.teMeters.Properties.Appearance.Options.UseTextOptions = true;
      this.teMeters.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.teMeters.Size = new System.Drawing.Size(48, 20);
      this.teMeters.TabIndex = 2;
      // 
      // lblMeters
      // 
      this.lblMeters.Location = new System.Drawing.Point(28, 21);
      this.lblMeters.Name = "lblMeters";
      this.lblMeters.Size = new System.Drawing.Size(8, 13);
      this.lblMeters.TabIndex = 0;
      this.lblMeters.Text = "m";
      // 
      // tpUSArchitectural
      // 
      this.tpUSArchitectural.Controls.Add(this.seInchesDenominator);
      this.tpUSArchitectural.Controls.Add(this.lblDash);
      this.tpUSArchitectural.Controls.Add(this.seInchesNominator);
      this.tpUSArchitectural.Controls.Add(this.lblFraction);
      this.tpUSArchitectural.Controls.Add(this.seInches);
      this.tpUSArchitectural.Controls.Add(this.lblInches);
      this.tpUSArchitectural.Controls.Add(this.seFeet);
      this.tpUSArchitectural.Controls.Add(this.lblFeet);
      this.tpUSArchitectural.Name = "tpUSArchitectural";
      this.tpUSArchitectural.Size = new System.Drawing.Size(323, 103);
      this.tpUSArchitectural.Text = "US Architectural";

      // 
      // seInchesDenominator
      // 
      this.seInchesDenominator.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.seInchesDenominator.Location = new System.Drawing.Point(160, 34);
      this.seInchesDenominator.Name = "seInchesDenominator";
      this.seInchesDenominator.Properties.IsFloatValue = false;
      this.seInchesDenominator.Properties.Mask.EditMask = "N00";
      this.seInchesDenominator.Size = new System.Drawing.Size(40, 20);
      this.seInchesDenominator.TabIndex = 9;
      // 
      // lblDash
      // 
      this.lblDash.Location = new System.Drawing.Point(150, 37);
      this.lblDash.Name = "lblDash";
      this.lblDash.Size = new System.Drawing.Size(4, 13);
      this.lblDash.TabIndex = 8;
      this.lblDash.Text = @"/";
      // 
      // seInchesNominator
      // 
      this.seInchesNominator.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.seInchesNominator.Location = new System.Drawing.Point(103, 34);
      this.seInchesNominator.Name = "seInchesNominator";
      this.seInchesNominator.Properties.IsFloatValue = false;
      this.seInchesNominator.Properties.Mask.EditMask = "N00";
      this.seInchesNominator.Size = new System.Drawing.Size(40, 20);
      this.seInchesNominator.TabIndex = 7;
      // 
      // lblFraction
      // 
      this.lblFraction.Location = new System.Drawing.Point(130, 15);
      this.lblFraction.Name = "lblFraction";
      this.lblFraction.Size = new System.Drawing.Size(39, 13);
      this.lblFraction.TabIndex = 6;
      this.lblFraction.Text = "Fraction";
      // 
      // seInches
      // 
      this.seInches.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.seInches.Location = new System.Drawing.Point(57, 34);
      this.seInches.Name = "seInches";
      this.seInches.Properties.IsFloatValue = false;
      this.seInches.Properties.Mask.EditMask = "N00";
      this.seInches.Size = new System.Drawing.Size(40, 20);
      this.seInches.TabIndex = 5;
      // 
      // lblInches
      // 
      this.lblInches.Location = new System.Drawing.Point(57, 15);
      this.lblInches.Name = "lblInches";
      this.lblInches.Size = new System.Drawing.Size(32, 13);
      this.lblInches.TabIndex = 4;
      this.lblInches.Text = "Inches";
      // 
      // seFeet
      // 
      this.seFeet.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.seFeet.Location = new System.Drawing.Point(11, 34);
      this.seFeet.Name = "seFeet";
      this.seFeet.Properties.IsFloatValue = false;
      this.seFeet.Properties.Mask.EditMask = "N00";
      this.seFeet.Size = new System.Drawing.Size(40, 20);
      this.seFeet.TabIndex = 3;
      // 
      // lblFeet
      // 
      this.lblFeet.Location = new System.Drawing.Point(11, 15);
      this.lblFeet.Name = "lblFeet";
      this.lblFeet.Size = new System.Drawing.Size(22, 13);
      this.lblFeet.TabIndex = 2;
      this.lblFeet.Text = "Feet";
      // 
      // tpUSEngineering
      // 
      this.tpUSEngineering.Controls.Add(this.seInchesEng);
      this.tpUSEngineering.Controls.Add(this.lblInchesEng);
      this.tpUSEngineering.Controls.Add(this.seFeetEng);
      this.tpUSEngineering.Controls.Add(this.lblFeetEng);
      this.tpUSEngineering.Name = "tpUSEngineering";
      this.tpUSEngineering.Size = new System.Drawing.Size(323, 103);
      this.tpUSEngineering.Text = "US Engineering";
      // 
      // seInchesEng
      // 
      this.seInchesEng.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.seInchesEng.Location = new System.Drawing.Point(59, 34);
      this.seInchesEng.Name = "seInchesEng";
      this.seInchesEng.Size = new System.Drawing.Size(65, 20);
      this.seInchesEng.TabIndex = 9;
      // 
      // lblInchesEng
      // 
      this.lblInchesEng.Location = new System.Drawing.Point(67, 15);
      this.lblInchesEng.Name = "lblInchesEng";
      this.lblInchesEng.Size = new System.Drawing.Size(32, 13);
      this.lblInchesEng.TabIndex = 8;
      this.lblInchesEng.Text = "Inches";
      // 
      // seFeetEng
      // 
      this.seFeetEng.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.seFeetEng.Location = new System.Drawing.Point(13, 34);
      this.seFeetEng.Name = "seFeetEng";
      this.seFeetEng.Properties.IsFloatValue = false;
      this.seFeetEng.Properties.Mask.EditMask = "N00";
      this.seFeetEng.Size = new System.Drawing.Size(40, 20);
      this.seFeetEng.TabIndex = 7;
      // 
      // lblFeetEng
      // 
      this.lblFeetEng.Location = new System.Drawing.Point(22, 15);
      this.lblFeetEng.Name = "lblFeetEng";
      this.lblFeetEng.Size = new System.Drawing.Size(22, 13);
      this.lblFeetEng.TabIndex = 6;
      this.lblFeetEng.Text = "Feet";
      // 
      // ScaleFrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(329, 131);
      this.Controls.Add(this.xtcLength);
      this.Name = "ScaleFrm";
      this.Text = "ScaleFrm";
      this.Load += new System.EventHandler(this.ScaleFrm_Load);
      this.Controls.SetChildIndex(this.xtcLength, 0);
      this.Controls.SetChildIndex(this.pcDialog, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).EndInit();
      this.pcDialog.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.xtcLength)).EndInit();
      this.xtcLength.ResumeLayout(false);
      this.tpMetric.ResumeLayout(false);
      this.tpMetric.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.teMeters.Properties)).EndInit();
      this.tpUSArchitectural.ResumeLayout(false);
      this.tpUSArchitectural.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.seInchesDenominator.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.seInchesNominator.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.seInches.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.seFeet.Properties)).EndInit();
      this.tpUSEngineering.ResumeLayout(false);
      this.tpUSEngineering.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.seInchesEng.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.seFeetEng.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #region Private Members

    /// <summary>
    /// Picks the visible tab, the focused editor and the branch that ScaleLength takes.
    /// </summary>
    private LUnits.LUnitType fUnitType;
    private short fDecimalPlaces;

    #endregion

    #region Private Controls

    private DevExpress.XtraTab.XtraTabControl xtcLength;
    private DevExpress.XtraTab.XtraTabPage tpMetric;
    private DevExpress.XtraTab.XtraTabPage tpUSArchitectural;
    private LabelControl lblMeters;
    private SpinEdit seFeet;
    private LabelControl lblFeet;
    private SpinEdit seInches;
    private LabelControl lblInches;
    private SpinEdit seInchesDenominator;
    private LabelControl lblDash;
    private SpinEdit seInchesNominator;
    private LabelControl lblFraction;
    private TextEdit teMeters;
    private DevExpress.XtraTab.XtraTabPage tpUSEngineering;
    private SpinEdit seInchesEng;
    private LabelControl lblInchesEng;
    private SpinEdit seFeetEng;
    private LabelControl lblFeetEng;
    private System.ComponentModel.IContainer components = null;

    #endregion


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
  }
}
