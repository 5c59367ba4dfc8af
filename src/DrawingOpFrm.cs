using System;
using System.Drawing;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Actions;
using VectorDraw.WinMessages;
using bririzoLib;
using bririzoMediatorLib;
using VectorDraw.Professional.Control;
using ILStandardLIB;
using ILVSLib;
using Extensions;

namespace miraRix
{
  public partial class DrawingOpFrm : DrngBaseFrm
  {
    IProjectDomainExt m_Proj { get; set; }
    double m_SaveXScale;
    double m_SaveYScale;

    string m_SaveScaleSpec;
    double m_ScaleLength { get; set; }
    VectorDraw.Geometry.LUnits.LUnitType m_UnitType { get; set; }

    double m_Rotation;
    DrawingOps m_DrngOp { get; set; }
    /// <summary>
    /// This holds the snap mode to restore when ortho is switched off, and it is also used by
    /// GetScale.
    /// </summary>
    VectorDraw.Geometry.OsnapMode m_SaveOsnapMode = VectorDraw.Geometry.OsnapMode.NONE;
    /// <summary>
    /// This tracks the user's chosen snap mode, so that F3 and the snap dialog can switch it on and
    /// off.
    /// </summary>
    VectorDraw.Geometry.OsnapMode m_CurOsnapMode = VectorDraw.Geometry.OsnapMode.DISABLE;

    /// <summary>
    /// Writes go straight to the object held by the calling properties form.
    /// </summary>
    DrawingProperties m_DrawingProps { get { return m_PropsFrm.DrawingProps; } }

    DrawingPropertiesFrm m_PropsFrm;

    vdDocument m_Doc { get { return vdfcOp.BaseControl.ActiveDocument; } }

    double m_OriginX { get; set; }
    double m_OriginY { get; set; }

    public DrawingOpFrm()
    {
      InitializeComponent();
    }

    public DrawingOpFrm(IProjectDomainExt proj,
      DrawingPropertiesFrm propsFrm,
      DrawingOps drngOp) : base(proj.OperationId)
    {
      InitializeComponent();
      m_Proj = proj;

      m_PropsFrm = propsFrm;

      m_DrngOp = drngOp;
      PrepareControls(bmDrawingOp, null, null, false);
      vdfcOp.BaseControl.vdKeyDown += BaseControl_vdKeyDown;
    }

    public override void ExportFormToXLS(string XLSFilename)
    {
      ilLIB.ExportFormControls(XLSFilename, this, bmDrawingOp);
    }

    // Update props
    void UpdateProps()
    {
      // Only the fields belonging to the current operation are written. All others keep the
      // caller's values.
      switch (m_DrngOp)
      {
        case DrawingOps.doGetScale:
          // GetScale wrote to the sheet's props, so the results are copied from there into the
          // caller's props.
          m_DrawingProps.ScaleSpec = vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).GetScaleSpec(m_Doc);
          m_DrawingProps.OriginX = vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).OriginX;
          m_DrawingProps.OriginY = vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).OriginY;
          m_DrawingProps.OriginZ = vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).OriginZ;
          break;

        case DrawingOps.doGetOrigin:
          m_DrawingProps.OriginX = m_OriginX;
          m_DrawingProps.OriginY = m_OriginY;
          break;

        case DrawingOps.doRotate:
          m_DrawingProps.RotationAngle = m_Rotation;
          break;

      }
    }

    private void bbiSaveAndClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      UpdateProps();
      // Setting DialogResult closes the modal form after the props are updated.
      DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    void SetToolTipProps(bool IsReset)
    {
      if (IsReset)
      {
        m_Doc.ToolTipDispProps.FrameColor = Color.Black;
        m_Doc.ToolTipDispProps.TextColor = Color.Black;
        m_Doc.ToolTipDispProps.FontStyle = new Font(m_Doc.ToolTipDispProps.FontStyle, FontStyle.Regular);
      }
      else
      {
        m_Doc.ToolTipDispProps.FrameColor = Color.Red;
        m_Doc.ToolTipDispProps.TextColor = Color.Red;
        m_Doc.ToolTipDispProps.FontStyle = new Font(m_Doc.ToolTipDispProps.FontStyle, FontStyle.Italic);
      }
    }

    private void DrawingOpFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Any pending point pick is cancelled, so a running GetScale, GetOrigin or RotateMainDrawing
      // does not go on against a closing form.
      m_Doc.CommandAction.Cancel();

      if (DialogResult == DialogResult.Cancel)
      {
        vdInsert aMainDrawing = vdDocumentExt.MainDrawing(m_Doc);

        // Restore back to the original properties
        switch (m_DrngOp)
        {
          case DrawingOps.doGetScale:
            // Origin and rotation reach m_DrawingProps only through UpdateProps on confirm, so on
            // cancel only the scale spec needs restoring.
            m_DrawingProps.ScaleSpec = m_SaveScaleSpec;
            break;
        }
      }
    }

    vdInsert LoadDrawing()
    {
      Cursor aSaveCursor = Cursor.Current;
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        m_Proj.ProjectDrawingsManagement.GetMainDrawing(m_Doc, m_DrawingProps.DrawingGID, true);

        // In rotate mode the stored angle is not applied, so the user's line is measured against
        // the unrotated drawing.
        if (m_DrngOp != DrawingOps.doRotate)
          m_Proj.MdtrExec(ProjMdtrActions.actRotateDrawing, new RotateDrawingPrms { sheetDoc = m_Doc, angleInDegrees = m_DrawingProps.RotationAngle });

        InitVDControl(vdfcOp);
        m_Doc.osnapMode = vdDocumentExt.DefaultOsnapMode;
        m_CurOsnapMode = m_Doc.osnapMode;
        m_Doc.OsnapModePreserve = true;
        m_Doc.Palette.Background = m_DrawingProps.BackgroundColor;

        // This is set through the type, not through m_Doc, so it is not limited to this document.
        BaseAction.OsnapCrossPointsAddvalue = VectorDraw.Geometry.OsnapPoints.OsnapCrossPointsAddenum.okcNone;

        vdFramedControlExt.HideStyles(vdfcOp, false);

        MeasurementSettings.PrepareDoc(m_Doc);

        SetToolTipProps(false);
        InitDoc();
      }
      finally
      {
        Cursor.Current = aSaveCursor;
      }
      return vdDocumentExt.MainDrawing(m_Doc);
    }

    private void DrawingOpFrm_Load(object sender, EventArgs e)
    {
      AdjustScreenSize();

      switch (m_DrngOp)
      {
        case DrawingOps.doGetScale:
          m_UnitType = (LUnits.LUnitType)m_DrawingProps.UnitsType;
          // BeginInvoke delays the point picking until Load has returned and the form is shown.
          // The blocking prompt then runs on a visible drawing.
          BeginInvoke(new MethodInvoker(GetScale));
          break;

        case DrawingOps.doGetOrigin:
          m_OriginX = m_DrawingProps.OriginX;
          m_OriginY = m_DrawingProps.OriginY;
          BeginInvoke(new MethodInvoker(GetOrigin));
          break;

        case DrawingOps.doRotate:
          m_Rotation = m_DrawingProps.RotationAngle;
          BeginInvoke(new MethodInvoker(RotateMainDrawing));
          break;

      }
    }

    void InitDoc()
    {
      if (m_Doc == null) return;

      m_Doc.OnActionJobLoopEx += Doc_OnActionJobLoopEx;

      // Activating inserted drawing
      vdLayerExt.SetFrozen(m_Doc.Layers[0], false, false, false);
      // Layer 0 is unfrozen and made active before the other layers are frozen, so the active
      // layer is never a frozen one.
      m_Doc.ActiveLayer = m_Doc.Layers[0];

      // Freezing the rest of the layers, except for that of MedIns
      foreach (vdLayer aLayer in m_Doc.Layers)
          if (aLayer != m_Doc.Layers[0] &&
            vdDocumentExt.MainDrawing(m_Doc).Layer != aLayer)
            // Freezing only drawing layers, and not prop' layers
            vdLayerExt.SetFrozen(aLayer, true, false, false);

      m_Doc.ZoomExtents();
      m_Doc.Redraw(true);
    }

    private void Doc_OnActionJobLoopEx(object sender, object action, MessageManager.MSG msg, ref bool cancel)
    {
      vdDocumentExt.HandleDocOnActionJobLoopExEvent(sender, action, msg, ref cancel);
    }

    // ScaleSpec common
    void SetScaleSpecItem(ScaleSpecItems item, double val)
    {
      vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ScaleSpec =
        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).GetScaleSpec(m_Doc).WriteToken(item.ToString(), val.d2s());
    }

    // Set only ortho
    void SetOrthoScale(bool isXDim, gPoint startPt, gPoint endPt, double len)
    {
      if (isXDim)
      {
        SetScaleSpecItem(ScaleSpecItems.fXValue, len);

        SetScaleSpecItem(ScaleSpecItems.fXStartVal, startPt.x);
        SetScaleSpecItem(ScaleSpecItems.fXEndVal, endPt.x);
        SetScaleSpecItem(ScaleSpecItems.fYFixedVal, startPt.y);
      }
      else
      {
        SetScaleSpecItem(ScaleSpecItems.fYValue, len);
        SetScaleSpecItem(ScaleSpecItems.fYStartVal, startPt.y);
        SetScaleSpecItem(ScaleSpecItems.fYEndVal, endPt.y);
        SetScaleSpecItem(ScaleSpecItems.fXYFixedVal, startPt.x);
      }

    }

    // Remove non-ortho measurement fields if they are defined
    void ClearNonOrtho()
    {
      // When a non-ortho measurement is present, the whole spec is emptied, not only its
      // fRefMeasure fields. Earlier values for the other axis are dropped too.
      if (vdDocumentExt.ScaleSpecItemExists(m_Doc, ScaleSpecItems.fRefMeasureValue, m_Proj))
        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ScaleSpec = "";
    }

    /// <summary>
    /// The order matters here. The spec is first seeded from the caller's props and any angle token
    /// is stripped, and only then is the measurement written. Equality uses IsEqual, so a nearly
    /// horizontal or vertical line counts as ortho. Equal end points never arrive here because
    /// GetScale rejects them.
    /// </summary>
    void SetScaleSpec(gPoint StartPt, gPoint EndPt)
    {
      // Preserve original scale
      vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ScaleSpec = m_DrawingProps.GetScaleSpec(m_Doc);

      // Remove angle if it already exists
      vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ScaleSpec =
        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).GetScaleSpec(m_Doc)
        .RemoveToken(ScaleSpecItems.fScaleAngle.ToString(), ";");

      // StartPt, EndPt are global sheet pts, not MedIns pts
      if (StartPt.y.IsEqual(EndPt.y))
      {
        // Ortho X
        ClearNonOrtho();
        // Only the X fields are written. Earlier Y fields stay unless ClearNonOrtho emptied the
        // spec.
        SetOrthoScale(true, StartPt, EndPt, m_ScaleLength);
      }
      else if (StartPt.x.IsEqual(EndPt.x))
      {
        // Ortho Y
        ClearNonOrtho();
        SetOrthoScale(false, StartPt, EndPt, m_ScaleLength);
      }
      else
      {
        // Clear the entire line

        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ScaleSpec = "";

        // Non-ortho distance
        // ScaleSpec includes the scale and both ortho measutement values are calculated from that
        SetScaleSpecItem(ScaleSpecItems.fRefMeasureValue, m_ScaleLength);
        SetScaleSpecItem(ScaleSpecItems.fRefMeasureX1, StartPt.x);
        SetScaleSpecItem(ScaleSpecItems.fRefMeasureY1, StartPt.y);
        SetScaleSpecItem(ScaleSpecItems.fRefMeasureX2, EndPt.x);
        SetScaleSpecItem(ScaleSpecItems.fRefMeasureY2, EndPt.y);

        // Calculate corresponding orthos

        double aFi = StartPt.GetAngle(EndPt);
        // The X and Y end points are built from this sheet distance, but the lengths written are
        // parts of the user's real length. Each axis therefore keeps the same ratio as the slanted
        // line.
        double aDistance = Math.Abs(EndPt.Distance2D(StartPt));

        // CalcScale corresponding to the measured length are calculated and used as ortho values
        // These are also calculated in MedInsMngr, but better to be done here to be consistent with the input
        // Furthermore, after changing the rotation of a drawin, these values are not updated in MedIns

        double aXComponent = Math.Abs(Math.Round(m_ScaleLength * Math.Cos(aFi), 9));
        // Worked example: from (0,0) to (3,4) with m_ScaleLength 10, the angle has cos 0.6 and sin
        // 0.8. The X axis then gets length 6 over 0..3 and the Y axis gets length 8 over 0..4. The
        // rounding to 9 decimals keeps float noise out of the spec text.
        SetOrthoScale(true,
          StartPt,
          new gPoint(StartPt.x + Math.Round(aDistance * Math.Cos(aFi), 9), StartPt.y),
          aXComponent);
        double aYComponent = Math.Abs(Math.Round(m_ScaleLength * Math.Sin(aFi), 9));
        SetOrthoScale(false,
          StartPt,
          new gPoint(StartPt.x, StartPt.y + Math.Round(aDistance * Math.Sin(aFi), 9)),
          aYComponent);
      }

      var aMainDrawing = vdDocumentExt.MainDrawing(m_Doc);
      if (aMainDrawing != null)
      {
        // The scales read back from the new spec are applied to the drawing, replacing the 1.0
        // values set in GetScale.
        vdInsertExt.Setup(aMainDrawing,
          vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ScaleX(m_Doc),
          vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ScaleY(m_Doc),
          0);

        m_Doc.CommandAction.RegenAll();
      }

    }

    // Asks the user to input the actual length of the measured line length
    // Returns true if frm returned OK
    bool GetScaleLength(gPoint StartPt, gPoint EndPt)
    {
      vdLine aLine = null;
      try
      {
        // Draw a line of measured length
        aLine = new vdLine(m_Doc, StartPt, EndPt);
        aLine.setDocumentDefaults();
        aLine.PenColor = new vdColor(Color.Red);
        m_Doc.ActiveLayOut.Entities.AddItem(aLine);
        m_Doc.Redraw(true);

        using (ScaleFrm aScaleFrm = new ScaleFrm(OperationId, m_DrawingProps))
        {
          DialogResult aFrmRslt = aScaleFrm.ShowDialog();
          if (aFrmRslt == System.Windows.Forms.DialogResult.Cancel)
          {
            // Setting DialogResult on a modal form closes it, and FormClosing then restores the
            // saved scale spec.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            return false;
          }

          m_ScaleLength = aScaleFrm.ScaleLength;
        }
      }
      finally
      {
        if (aLine != null)
          aLine.Deleted = true;
      }
      return true;
    }

    // Loads the entire drawing. Sets scale values to 1.0 so that the measured length can be readily converted into CalcScale
    void GetScale()
    {
      vdInsert aMainDrawing = LoadDrawing();
      if (aMainDrawing == null) return;

      var aSaveColor = m_Doc.GlobalRenderProperties.RubberBandColor;
      m_SaveOsnapMode = m_Doc.osnapMode;
      try
      {
        // Snapping is off and ortho is on while picking. The button state is kept in step with
        // ortho.
        m_Doc.osnapMode = VectorDraw.Geometry.OsnapMode.DISABLE;
        m_Doc.GlobalRenderProperties.RubberBandColor = Color.Red;
        m_Doc.ToolTipText = ilStandardLIB.RsrcMngr.GetStrRsrc("InputThePoints");
        m_Doc.OrthoMode = true;
        bbiOrtho.Down = true;

        m_SaveXScale = aMainDrawing.Xscale;
        m_SaveYScale = aMainDrawing.Yscale;

        // In case, ends were out of these bounds and the ok button was pressed.
        // For UI update only
        m_SaveScaleSpec = m_DrawingProps.GetScaleSpec(m_Doc);

        // With both scales at 1.0, the picked sheet distance equals the drawing's own distance.
        aMainDrawing.Xscale = 1.0;
        aMainDrawing.Yscale = 1.0;

        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ShowScale = false;

        // The scale dimensions are hidden and cleared so that old ones do not show while
        // measuring.
        vdDocumentExt.DrawScaleDimensions(m_Doc, m_Proj);  // Clears only

        gPoint aPt = new gPoint(0, 0, 0);
        gPoint aRefPt = new gPoint(0, 0, 0);

        bool aAgain = false;
        // aAgain false means the user must pick again. This happens only when both points are
        // equal.
        while (!aAgain)
        {
          aAgain = true;

          StatusCode aStatus = m_Doc.ActionUtility.getUserPoint(out aPt);
          if (aStatus != StatusCode.Success)
          {
            vdInsertExt.Setup(aMainDrawing, m_SaveXScale, m_SaveYScale, 0);
            return; // User cancel
          }

          aStatus = m_Doc.ActionUtility.getUserRefPoint(aPt, out aRefPt);
          if (aStatus != StatusCode.Success && aPt != aRefPt)
          {
            // The scales saved above are put back before leaving, because the drawing is still at
            // 1.0.
            vdInsertExt.Setup(aMainDrawing, m_SaveXScale, m_SaveYScale, 0);
            return; // User cancel
          }

          // Ends should not be equal.
          if (aPt.IsEqual(aRefPt))
          {
            aAgain = false;
            ilLIB.MsgBoxRsrc("StartEndPointsAreEqual");
          }
        }

        // ScaleFrm allows for drawing a line in Drawing coordinates and calculating the true scale of the drawing
        if (!GetScaleLength(aPt, aRefPt))
        {
          Close();
          return;
        }

        // The units are stored before the measurement, so the units setter's reset of the spec
        // cannot empty it.
        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).UnitsType = (int)m_UnitType;

        // Based upon StartPt and EndPt values set ScaleSpec string
        SetScaleSpec(aPt, aRefPt);
        // The dimensions are drawn again from the new spec.
        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ShowScale = true;

        vdDocumentExt.DrawScaleDimensions(m_Doc, m_Proj);
      }
      finally
      {
        m_Doc.GlobalRenderProperties.RubberBandColor = aSaveColor;
        // This runs on every exit, including the early returns, so snap, ortho and the rubber band
        // colour never stay in measuring mode.
        m_Doc.osnapMode = m_SaveOsnapMode;
        m_Doc.ToolTipText = "";
        m_Doc.OrthoMode = false;
      }
    }

    // Lets for choosing the origin point and updates Origin to control how the MedIns is embedded
    void GetOrigin()
    {
      vdInsert aMainDrawing = LoadDrawing();
      if (aMainDrawing == null) return;
      try
      {
        // Scale the drawing so that can be selected for repositioning
        vdInsertExt.Setup(aMainDrawing,
          vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ScaleX(m_Doc),
          vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ScaleY(m_Doc),
          0);
        m_Doc.ZoomExtents();
        m_Doc.Redraw(true);

        m_Doc.ToolTipText = ilStandardLIB.RsrcMngr.GetStrRsrc("InputTheOrigin");
        object aObj = m_Doc.ActionUtility.getUserPoint();
        m_Doc.Prompt(null);

        // A null or non-point result means the pick was cancelled, and the origin stays as loaded.
        if (aObj == null || !(aObj is gPoint)) return;

        gPoint aPt = aObj as gPoint;

        // UpdateProps copies these values on confirm.
        m_OriginX = aPt.x;
        m_OriginY = aPt.y;

        // Store for Ui upate
        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).OriginX = aPt.x;
        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).OriginY = aPt.y;
        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).OriginZ = aPt.z;

        vdDocumentExt.DrawingPropsOfSheet(m_Doc, m_Proj).ShowOrigin = true;
        vdDocumentExt.DrawOriginAxes(m_Doc, m_Proj);
        m_Doc.ZoomExtents();
        m_Doc.Redraw(true); // For some reason, there are missing vertical axis lines
      }
      finally
      {
        m_Doc.ToolTipText = "";
      }
    }

    // Select 2 points to form a line and rotate the main drawing
    void RotateMainDrawing()
    {
      try
      {
        vdInsert aMainDrawing = LoadDrawing();
        if (aMainDrawing == null) return;

        m_Doc.ZoomExtents();

        m_Doc.ToolTipText = ilStandardLIB.RsrcMngr.GetStrRsrc("Select2Points");

        // Since the arrow line is drawn in the active layer and the layer of the drawing is frozen by selecting Rot. Line
        m_Doc.ActiveLayer.PenColor = new vdColor(System.Drawing.Color.Blue);

        vdcoArrowLine anArrowLine = vdcoActionArrowLine.CmdArrowLine(m_Doc);

        gPoint aRefPt, aPt;  // Store ans swap
        if (anArrowLine != null)
        {
          aRefPt = anArrowLine.StartPoint;
          aPt = anArrowLine.EndPoint;
          // The arrow line only serves to pick the two points, and it is removed once they are
          // read.
          anArrowLine.Deleted = true;

          Vector aV = new Vector(aRefPt, aPt);
          // The drawn direction is subtracted from a full turn. A line at 30 degrees gives 330.
          double aAngleInDegrees = VectorDraw.Geometry.Globals.RadiansToDegrees(2 * Math.PI - aV.Angle2DDirection());

          m_Proj.MdtrExec(ProjMdtrActions.actRotateDrawing, new RotateDrawingPrms { sheetDoc = m_Doc, angleInDegrees = aAngleInDegrees });

          // This is set only when a line was drawn. Otherwise the loaded angle is kept, so
          // confirming writes back the previous value.
          m_Rotation = aAngleInDegrees; // For UI update
        }

        m_Doc.ZoomExtents();
        m_Doc.Redraw(true); // For some reason, there are missing vertical axis lines
      }
      finally
      {
        m_Doc.ToolTipText = "";
      }
    }
    private void bbiZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      VectorDraw.Professional.ActionUtilities.vdCommandAction.ZoomIn_Ex(m_Doc);
    }

    private void bbiZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      VectorDraw.Professional.ActionUtilities.vdCommandAction.ZoomOut_Ex(m_Doc);
    }

    private void bbiZoomExtents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      VectorDraw.Professional.ActionUtilities.vdCommandAction.ZoomE_Ex(m_Doc);
    }

    private void bbiZoomWindow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      vdDocumentExt.ZoomW(m_Doc);
    }

    private void bbiOsnaps_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OSnapsFrm.SetOsnapMode(OperationId, m_Doc, ref m_CurOsnapMode);
    }

    private void bbiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      Close();
    }

    private void bbiOrtho_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      bool aDown = (e.Item as DevExpress.XtraBars.BarButtonItem).Down;

      if (aDown)
      {
        // The snap mode is saved here so that switching ortho off can restore it.
        m_SaveOsnapMode = m_Doc.osnapMode;
        m_Doc.OrthoMode = true;
      }
      else
      {
        m_Doc.osnapMode = m_SaveOsnapMode;
        m_Doc.OrthoMode = false;
      }
    }

    private void BaseControl_vdKeyDown(KeyEventArgs e, ref bool cancel)
    {
      // F3 passes whether snapping is currently on, and the helper switches it using the mode kept
      // in m_CurOsnapMode.
      if ((e.KeyData == Keys.F3)) vdDocumentExt.SetOsnap(m_Doc, m_Doc.osnapMode != OsnapMode.DISABLE, ref m_CurOsnapMode);
    }
  }
}
