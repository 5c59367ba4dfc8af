/*
 * Edits one drawing's properties in a modal dialog built on a DevExpress property grid.
 * EditDrawingProperties reads its arguments from a token string, loads the properties object and
 * the drawing document, and keeps a snapshot copy before showing the form. On OK it compares the
 * edited object with that snapshot to get a set of change flags; these flags drive rotation,
 * saving, scale adjustment, measurement recalculation, notifications and undo clearing. On cancel
 * it copies the snapshot back into the object. Inside the form, the grid edits the object
 * directly, a popup menu offers scale choices filtered by units type, and origin, rotation and
 * scale picking go through DrawingOpFrm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;
using System.Data;
using bririzoLib;
using ILStandardLIB;
using ILVSLib;
using VectorDraw.Professional.vdObjects;
using bririzoMediatorLib;
using ILVSLib.Notifications;
using System.Collections.Generic;
using bririzoLib.bririzoServices;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace miraRix
{
	/// <summary>
	/// The object being edited lives only in the grid's SelectedObject; every handler reads and
	/// writes it through DrawingProps and calls CloseEditor first so that pending cell edits are
	/// committed.
	/// </summary>
	public class DrawingPropertiesFrm : ilFormDialog
	{
		/// <summary>
		/// Code passed in by the caller; AfterLoad shows the new-drawing message only when it
		/// equals DrawingIsNew.
		/// </summary>
		private int m_MsgCode;
		private DevExpress.XtraVerticalGrid.PropertyGridControl pgcDrawingProperties;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riBoolean;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow crGeneral;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erTitle;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erXRefs;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erUnitsType;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erDecimalsNo;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erBackgroundColor;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow crScale;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erScales;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erShowScale;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow crOrigin;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erOrigin;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erOriginX;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erOriginY;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erShowOrigin;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow crMainDrawingRotation;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erRotationAngle;
		private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit riColor;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riGetScale;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riDouble;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riUnitsType;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riDecimals;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riGetOrigin;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riGetRotation;
		private DevExpress.XtraVerticalGrid.PropertyDescriptionControl pdcDrawingProperties;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erUnit;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riUnits;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erOriginalPath;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erDrngInDB;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow crSheetDetails;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erSheetTitle;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riGetFolder;
		private DevExpress.XtraBars.BarManager bmDrawingProperties;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.Bar bar3;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu pmSetScale;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow erScaleDecimals;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;



		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Reads the DrawingGID, SheetGID, MsgCode and SkipAdjustingFigures tokens from the
		/// semicolon-separated prms. DrawingGID must parse as a Guid or the constructor throws; a
		/// missing SheetGID becomes Guid.Empty, and a missing or non-numeric MsgCode becomes 0.
		/// Returns true when the user confirms with OK and false on cancel.
		/// </summary>
		public static bool EditDrawingProperties(EditDrawingPropertiesAction action,string prms)
		{
            Boolean RetVal = true;
            Guid DrawingGID = new Guid(ilLIB.ReadToken("DrawingGID", prms.ToString(), ";"));
            String str = ilLIB.ReadToken("SheetGID", prms.ToString(), ";");

            Guid SheetGID = String.IsNullOrEmpty(str) ? Guid.Empty : new Guid(str);
            int MsgCode = ilLIB.s2i(ilLIB.ReadToken("MsgCode", prms.ToString(), ";"), 0);
			// Only the exact token value "1" skips the figure adjustment.
			Boolean SkipAdjustingFigures = ilLIB.ReadToken("SkipAdjustingFigures", prms.ToString(), ";") == "1";


			// Snapshot of the properties before editing: it is the baseline for change detection
			// on OK and the source for restoring on cancel.
			DrawingProperties FrmData = new DrawingProperties();

			IDrawingProperties Obj = action.Proj.GetDrawingProperties(DrawingGID.ToString(),true);
            // Cleared first so the title stays empty unless exactly one sheet row is found; the
            // form hides the Sheet details category when it is empty.
            Obj.SheetTitle = "";
            if(SheetGID != Guid.Empty)
            {
                DataTable dt = action.Proj.Services.ProjectsHostServices.LoadDrawing(SheetGID, "DRNGTitle");
                if(dt.Rows.Count == 1)
                    Obj.SheetTitle = dt.Rows[0]["DRNGTitle"].ToString();
            }

            
			// Taken after SheetTitle is loaded, so only a title the user actually edits is
			// reported as a change.
			FrmData.CopyFrom(Obj);
			// The document can be null; the rotation code and several form handlers check for
			// that.
			var drng = action.Proj.ProjectDrawingsManagement.DocFromDB(DrawingGID);
            Obj.DrawingDoc = drng;
            using (DrawingPropertiesFrm frm = new DrawingPropertiesFrm(action.OperationId,action,Obj, drng, MsgCode))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Each block below tests one flag from this set with a mask-and-compare.
                    DrawingNotificationCode SentNtfMsgCode = Obj.GetPropsChanges(FrmData);

                    // Without a sheet id, the drawing's first sheet row is used so that the final
                    // notification carries a sheet; with no rows SheetGID stays empty.
                    if (SheetGID == Guid.Empty)
                    {
                        DataTable dt = action.Proj.Services.ProjectsHostServices.LoadSheetsOfDrawing(DrawingGID, "DRNGGID");
                        if (dt.Rows.Count > 0)
                            SheetGID = new Guid(dt.Rows[0]["DRNGGID"].ToString());
                    }
					// Rotation is applied before Save. For a non-vector drawing the angle is
					// rotated and then reset to 0 with UpdateNeeded added, so 0 is what gets
					// saved.
					if ((SentNtfMsgCode & DrawingNotificationCode.DRNGRotationAngleChanged) == DrawingNotificationCode.DRNGRotationAngleChanged)
					{
						if (drng != null)
						{
							action.Proj.ProjectDrawingsManagement.RotateDrawing(DrawingGID, Obj.RotationAngle);
                            if (!drng.DrngIsVector())        // cant have rotation for images
                            {
                                Obj.RotationAngle = 0;
                                SentNtfMsgCode |= DrawingNotificationCode.DRNGUpdateNeeded;
                            }
                        }
					}

                    // Set on every OK, whether or not anything changed.
                    Obj.PropsAreSet = 1;
                    Obj.Save(action.Proj);
                    // Runs after Save. The warning appears only when ScaleSpec contains the
                    // GLBSCALE token, and figures are adjusted unless the caller asked to skip it.
                    if ((SentNtfMsgCode& DrawingNotificationCode.DRNGScaleChanged) == DrawingNotificationCode.DRNGScaleChanged)
                    {
                        if(ilLIB.TokenExists(ScaleSpecItems.GLBSCALE.ToString(), Obj.ScaleSpec, ";"))
                            ilStandardMessageFrm.ShowMessage("GlobalScaleWarningFlag",ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("GlobalScaleWarningFrmText"), ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("GlobalScaleWarning"), true);
						if (!SkipAdjustingFigures)
							(new AdjustDrawingFiguresToScale()).Execute(action.OperationId, action.Proj, DrawingGID, Obj);
                    }

                    // A sheet title change also announces the drawing title and asks views to
                    // refresh and show the grid.
                    if ((SentNtfMsgCode & DrawingNotificationCode.SheetTitleChanged) == DrawingNotificationCode.SheetTitleChanged)
                    {
                        NotificationsManager.SendNotification(new ProjectDomainNotificationMessage(ProjectDomainNotificationCode.SheetTitleChanged, action.Proj.ProjGID, String.Format("Title={0};Id={1}", Obj.SheetTitle, SheetGID)));
                        NotificationsManager.SendNotification(new ProjectDomainNotificationMessage(ProjectDomainNotificationCode.DrawingTitleChanged, action.Proj.ProjGID, String.Format("Title={0};Id={1}", Obj.Title, DrawingGID.ToString())));
                        NotificationsManager.SendNotification(new ProjectViewNotificationMessage(ProjectViewNotificationCode.pncRefreshViews, action.Proj.ProjGID, new pncRefreshViewsInfo { Is2d = true, IsRebars = true }));
                        NotificationsManager.SendNotification(new ProjectViewNotificationMessage(ProjectViewNotificationCode.pncShowGrid, action.Proj.ProjGID, null));
                    }

                    // A units type change recalculates the drawing's area measurements.
                    if ((SentNtfMsgCode & DrawingNotificationCode.DRNGUnitsTypeChanged) == DrawingNotificationCode.DRNGUnitsTypeChanged)
                    {
                        action.Proj.MdtrExec(ProjMdtrActions.CalcPieceMeasurements, new CalcMsrmntsPrms { CalcMode = MsrmntsCalcMode.Area, DrawingId = DrawingGID }, false);
                        NotificationsManager.SendNotification(new ProjectDomainNotificationMessage(ProjectDomainNotificationCode.ProtMementoTouched, action.Proj.ProjGID, null));
                    }
                    // Any nonzero flag set clears the drawing's undo lists.
                    if (SentNtfMsgCode != 0)
                        action.Proj.ProjUI.ClearUndoLists(DrawingGID);
                    // Sent on every OK, even with no flags set; the drawing id is parsed back from
                    // the object's string.
                    NotificationsManager.SendNotification(new SheetNotificationMessage(SentNtfMsgCode, action.Proj.ProjGID, new SheetSpecNtfMsg { DrawingId = new Guid(Obj.DrawingGID), SheetId = SheetGID }));
                }
                else
                {
                    // Grid edits went straight into Obj, so cancel undoes them by copying the
                    // snapshot back.
                    Obj.CopyFrom((IDrawingProperties)FrmData);
                    RetVal = false;
                }
            }
            return RetVal;
        }


		private EditDrawingPropertiesAction Action { get; set; }
		/// <summary>
		/// Null when the grid's object is not a DrawingProperties.
		/// </summary>
		public DrawingProperties DrawingProps { get { return pgcDrawingProperties.SelectedObject as DrawingProperties; } }


		private Boolean m_SettingScale = false;			// Senior flag, preventing nested calls to bbiSetScale_EditValueChanged event handler (when through that handler we allow the pmSetScale item to be clicked
		/// <summary>
		/// May be null; FillScalesList, AfterLoad and the rotation handler check for that before
		/// using it.
		/// </summary>
		private vdDocument m_Drng = null;


		/// <summary>
		/// Order matters here. The object must be in the grid before SetUnitsItems, the sheet
		/// category check, FillScalesList and SetUnitMode, because all of them read DrawingProps.
		/// FillBarManager must run before FillScalesList, which only filters the items it added.
		/// </summary>
		public DrawingPropertiesFrm(Guid operationId, EditDrawingPropertiesAction action,IDrawingProperties obj, vdDocument drng,int msgCode) : base(operationId)
		{
			InitializeComponent();
			Action = action;
			// The form is read-only whenever the action's data is not locked.
			if (Action != null) FrmIsReadOnly = !Action.DataLocked;
			PrepareControls(bmDrawingProperties, null, null, false);
			
			m_Drng = drng;
			pgcDrawingProperties.SelectedObject = obj;
			m_MsgCode = msgCode;
			SetUnitsItems();
			crSheetDetails.Visible = DrawingProps.SheetTitle != "";

			#region Add scale items
			
			FillBarManager();
			FillScalesList();

			#endregion

			// The designer gives these items the values 2, 3 and 4, so 2 is subtracted to index
			// UnitTypes; for example, value 3 reads entry 1.
			foreach (ImageComboBoxItem Item in riUnitsType.Items)
				Item.Description = ilLIB.UnitTypes[ilLIB.o2i(((DevExpress.XtraEditors.Controls.ComboBoxItem)Item).Value, 0)-2];

			AdjustStandardButtonsPositions(true,true);

			SetUnitMode();
			pdcDrawingProperties.AutoHeight = true;
		}


        private void SetUnitMode()
        {
            // Units type and unit become read-only once the drawing has measurements.
            erUnitsType.Properties.ReadOnly = Action.Proj.Services.ProjectsHostServices.DrawingHasMeasurements(new Guid(DrawingProps.DrawingGID));
            erUnit.Properties.ReadOnly = erUnitsType.Properties.ReadOnly;
        }

		/// <summary>
		/// The Tag holds either a unit type or a command code (-1 or -2), which
		/// bbiSetScale_EditValueChanged reads back.
		/// </summary>
		void AddButton(int unitType, string description)
		{
			BarButtonItem bbiSetScale = new BarButtonItem(bmDrawingProperties, description);
			bbiSetScale.ItemClick += bbiSetScale_EditValueChanged;
			bbiSetScale.Tag = unitType;
			pmSetScale.ItemLinks.Add(bbiSetScale);
		}

		/// <summary>
		/// Rebuilds the menu: first the two commands, then one item per scale caption for unit
		/// types 0, 2, 4 and 3, in that order.
		/// </summary>
		private void FillBarManager()
		{
			pmSetScale.ItemLinks.Clear();
			AddButton (-1, ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc ("SetScaleOnDrawing"));
			AddButton(-2, ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("ResetScale"));
            int[] UnitTypes = { 0, 2, 4, 3 };
            foreach (int UnitType in UnitTypes)
			{
				Dictionary<String, double> DicByUnitType = DrawingProperties.GetUnitTypeScales(UnitType);
				foreach (KeyValuePair<String, Double> CaptionScalePair in DicByUnitType)
					AddButton (UnitType, CaptionScalePair.Key);
			}
		}

		/// <summary>
		/// Shows the command items (negative tags) and only those scale items whose tag matches the
		/// current units type. Without a document or image drawing the type is taken as 0, so with
		/// units type 3 and no image drawing, the type-0 scales are shown.
		/// </summary>
		private void FillScalesList()
		{
			// we need the UnitsType of the main drawing, which is not yet defined
            var ImgDrng = m_Drng?.GetImageDrawingEx();

            int CurrUnitsType = m_Drng != null && ImgDrng != null ? DrawingProps.UnitsType : 0;
			for (int i = 0; i < pmSetScale.ItemLinks.Count; i++)
			{
				BarItem Item = pmSetScale.ItemLinks[i].Item;
				if (Item.Tag != null)
				{
					int UnitType = Convert.ToInt32(Item.Tag.ToString());
					// Items with a null Tag keep their visibility.
					Item.Visibility = UnitType == CurrUnitsType || UnitType < 0 ? BarItemVisibility.Always : BarItemVisibility.Never;
				}
			}
		}

		/// <summary>
		/// When data is not locked, only the refusal message is shown. Otherwise AfterLoad is
		/// posted with BeginInvoke, so it runs after this handler returns.
		/// </summary>
		private void DrawingPropertiesFrm_Load(object sender, EventArgs e)
		{
			if(Action != null && !Action.DataLocked)
			{
				ilLIB.MsgBoxRsrc("EdittingDrawingPropertiesNotAllowed",false);	// The project is not Drawing Locked, so Drawing Properties can not be edited
				return;
			}
			BeginInvoke(new MethodInvoker(AfterLoad));
		}

		/// <summary>
		/// Shows a message only for a new drawing: image text for a non-vector document, vector
		/// text otherwise, followed by the origin prompt.
		/// </summary>
		private void AfterLoad()
		{
			string Msg = "";
			string caption = "";
			string messageFlag = "";
			if(m_MsgCode == (int)DrawingPropsSetUpMsgCodes.DrawingIsNew)
			{
				messageFlag = "NewDoc"; 
                Msg = m_Drng != null && !m_Drng.DrngIsVector() ? ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("NewImageDocMsg") : ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("NewVectorDocMsg"); 
				Msg = Msg + Environment.NewLine + ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("SpecifyOrigin"); 
			}
			if (!String.IsNullOrEmpty(Msg)) ilStandardMessageFrm.ShowMessage(messageFlag, caption, Msg, true);
		}

		/// <summary>
		/// Opens DrawingOpFrm on this form and returns true only when it closes with OK.
		/// </summary>
		private bool CallOp(DrawingOps drawingOp)
		{
			using(var frm = new DrawingOpFrm(Action.Proj, this, drawingOp))
			{
				return frm.ShowDialog() == DialogResult.OK;
			}
		}

		/// <summary>
		/// Places the popup under the editor. NonClientBorder is half the width difference, and
		/// NonClientBelowForm is the rest of the height difference. For example, Width 467 and
		/// client width 451 give 8; Height 636 and client height 597 give 39 - 8 = 31.
		/// </summary>
		private void riGetScale_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			int NonClientBorder = (Width - ClientSize.Width)/2 ;  
			int NonClientBelowForm = Height - ClientSize.Height - NonClientBorder ;
			Point pt = new Point((sender as ButtonEdit).Right + Left - 100, (sender as ButtonEdit).Bottom + Top + NonClientBelowForm);
                pmSetScale.ShowPopup(pt);
		}

		private void riGetRotation_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
            // Raises ResetScaleBeforeRotatingDrawing when either scale differs from 1 within
            // IsZero tolerance.
            if (m_Drng != null && (!ilLIB.IsZero(DrawingProps.ScaleX(m_Drng) - 1) || !ilLIB.IsZero(DrawingProps.ScaleY(m_Drng) - 1)))
                ilLIB.MessageExceptionRsrc("ResetScaleBeforeRotatingDrawing");
			if (!CallOp(DrawingOps.doRotate)) return;
			// Commits any open editor and redraws so the grid shows the values the operation wrote
			// into the object.
			pgcDrawingProperties.CloseEditor();
			pgcDrawingProperties.Refresh();
		}

		private void riGetOrigin_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (!CallOp(DrawingOps.doGetOrigin)) return;
			pgcDrawingProperties.CloseEditor();
			pgcDrawingProperties.Refresh();
		}

		/// <summary>
		/// Cancel makes EditDrawingProperties restore the snapshot.
		/// </summary>
		private void bbiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Validates the title: it must not be empty, must contain no illegal file-name characters,
		/// and must not already exist in the project for this drawing id.
		/// </summary>
		private void DoChecks()
		{
			if (DrawingProps.Title == "") ilLIB.MessageExceptionRsrc("EmptyDrawingName");
			if (!ilLIB.IsValidFileName(DrawingProps.Title)) ilLIB.MessageExceptionRsrc("IllegalCharsInDrawingTitle");

			// general check
			if (Action.Proj.Services.ProjectsHostServices.DrawingExistsInProject(DrawingProps.DrawingGID, DrawingProps.Title))
				ilLIB.MessageException(string.Format(ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("DrawingAlreadyExistsInProject"), DrawingProps.Title));
		}

		/// <summary>
		/// btnOk has DialogResult None in the designer, so the dialog closes only when this line
		/// sets OK after DoChecks.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// check first in Drawing Grid - otherwise if you change the Drawings Title the drawing will not be found
			pgcDrawingProperties.CloseEditor();
			DoChecks();
			DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// Replaces the designer's fixed unit list with the semicolon list for the current units
		/// type. StrUpToToken shortens UnitList by reference until it is empty, and each token
		/// serves as both text and value.
		/// </summary>
		private void SetUnitsItems()
		{
			riUnits.Items.Clear();
			string UnitList = UnitsLIB.StandardUnits(BririzoAppServices.Lib.BaseToDisplayUnit, DrawingProps.UnitsType);
			while (UnitList != "")
			{
				string Token = ILStandardLIB.ilStandardLIB.StrUpToToken(ref UnitList, ";");
					{
						ImageComboBoxItem Item = new ImageComboBoxItem();

						Item.Description = Token;
						Item.Value = Token;
						riUnits.Items.Add(Item);
					}
			}
		}

		/// <summary>
		/// Ignores a selection equal to the old value. CloseEditor stores the new type in
		/// DrawingProps before SetUnitsItems reads it; the unit is then reset to that type's
		/// default, and the scale menu is filtered again.
		/// </summary>
		private void riUnitsType_EditValueChanged(object sender, EventArgs e)
		{
			ImageComboBoxEdit edit = sender as ImageComboBoxEdit;
			if(edit == null) return;
			if (Equals(edit.EditValue, edit.OldEditValue)) return;  // not really a change

			pgcDrawingProperties.CloseEditor();
			SetUnitsItems();

			DrawingProps.Unit = UnitsLIB.DefaultLinearUnit(BririzoAppServices.Lib.BaseToDisplayUnit, Convert.ToInt32(edit.EditValue));
			FillScalesList();
			pgcDrawingProperties.Refresh();
		}

		/// <summary>
		/// The first chosen folder fills an empty XRefsPath; later choices are appended after a
		/// ";".
		/// </summary>
		private void riGetFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{

			using(FolderBrowserDialog FolderDialog = new FolderBrowserDialog())	
			if(FolderDialog.ShowDialog() == DialogResult.OK)
				{
					pgcDrawingProperties.CloseEditor();
					if(String.IsNullOrEmpty(DrawingProps.XRefsPath)) DrawingProps.XRefsPath = FolderDialog.SelectedPath;
					else DrawingProps.XRefsPath += ";" + FolderDialog.SelectedPath;
					pgcDrawingProperties.Refresh();
				}
		}


		/// <summary>
		/// Tag -1 runs the interactive scale pick, -2 clears ScaleSpec, and any other tag builds
		/// ScaleSpec from the item caption. The finally block refreshes the grid and clears the
		/// flag even when an exception occurs.
		/// </summary>
		private void bbiSetScale_EditValueChanged(object sender, ItemClickEventArgs e)
		{
			if (m_SettingScale) return;
			try
			{
				m_SettingScale = true;
				pmSetScale.HidePopup();
				pgcDrawingProperties.CloseEditor();
				int Tag = Convert.ToInt32(e.Item.Tag.ToString());
				if (Tag == -1)
					CallOp (DrawingOps.doGetScale);
				else if (Tag == -2)
					DrawingProps.ScaleSpec = "";
				else
					DrawingProps.ScaleSpec = DrawingProps.GlobalScale(e.Item.Caption);
			}
			finally
			{
				pgcDrawingProperties.Refresh();
				m_SettingScale = false;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.pgcDrawingProperties = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.riBoolean = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.riGetScale = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.riDouble = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.riUnitsType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.riDecimals = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.riGetOrigin = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.riGetRotation = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.riUnits = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.riGetFolder = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.crGeneral = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.erTitle = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erDrngInDB = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erOriginalPath = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erXRefs = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erUnitsType = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erUnit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erDecimalsNo = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erBackgroundColor = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.crScale = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.erScales = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erShowScale = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erScaleDecimals = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.crOrigin = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.erOrigin = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erOriginX = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erOriginY = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erShowOrigin = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.crMainDrawingRotation = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.erRotationAngle = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.crSheetDetails = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.erSheetTitle = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.pdcDrawingProperties = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.bmDrawingProperties = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.pmSetScale = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).BeginInit();
            this.pcDialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgcDrawingProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBoolean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGetScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDouble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUnitsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDecimals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGetOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGetRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGetFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmDrawingProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSetScale)).BeginInit();
            this.SuspendLayout();
            // 
            // pcDialog
            // 
            this.pcDialog.Location = new System.Drawing.Point(0, 534);
            this.pcDialog.Size = new System.Drawing.Size(451, 43);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.None;
            this.btnOk.Location = new System.Drawing.Point(157, 6);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(256, 6);
            // 
            // ttcCommon
            // 
            this.ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ttcCommon.Appearance.Options.UseFont = true;
            // 
            // pgcDrawingProperties
            // 
            this.pgcDrawingProperties.Cursor = System.Windows.Forms.Cursors.Default;
            this.pgcDrawingProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgcDrawingProperties.Location = new System.Drawing.Point(0, 41);
            this.pgcDrawingProperties.Name = "pgcDrawingProperties";
            this.pgcDrawingProperties.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.pgcDrawingProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riBoolean,
            this.riColor,
            this.riGetScale,
            this.riDouble,
            this.riUnitsType,
            this.riDecimals,
            this.riGetOrigin,
            this.riGetRotation,
            this.riUnits,
            this.riGetFolder});
            this.pgcDrawingProperties.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.crGeneral,
            this.crScale,
            this.crOrigin,
            this.crMainDrawingRotation,
            this.crSheetDetails});
            this.pgcDrawingProperties.Size = new System.Drawing.Size(451, 418);
            this.pgcDrawingProperties.TabIndex = 10;
            // 
            // riBoolean
            // 
            this.riBoolean.AutoHeight = false;
            this.riBoolean.Name = "riBoolean";
            // 
            // riColor
            // 
            this.riColor.AutoHeight = false;
            this.riColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riColor.Name = "riColor";
            // 
            // riGetScale
            // 
            this.riGetScale.AutoHeight = false;
            this.riGetScale.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.riGetScale.Name = "riGetScale";
            this.riGetScale.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riGetScale.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riGetScale_ButtonClick);
            // 
            // riDouble
            // 
            this.riDouble.AutoHeight = false;
            this.riDouble.DisplayFormat.FormatString = "n4";
            this.riDouble.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riDouble.Name = "riDouble";
            // 
            // riUnitsType
            // 
            this.riUnitsType.AutoHeight = false;
            this.riUnitsType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riUnitsType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Metric (Decimal)", (object)2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("US Engineering", (object)3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("US Architectural", (object)4, -1)});
            this.riUnitsType.Name = "riUnitsType";
            this.riUnitsType.EditValueChanged += new System.EventHandler(this.riUnitsType_EditValueChanged);
            // 
            // riDecimals
            // 
            this.riDecimals.AutoHeight = false;
            this.riDecimals.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riDecimals.IsFloatValue = false;
            this.riDecimals.Mask.EditMask = "N00";
            this.riDecimals.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.riDecimals.Name = "riDecimals";
            // 
            // riGetOrigin
            // 
            this.riGetOrigin.AutoHeight = false;
            this.riGetOrigin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riGetOrigin.Name = "riGetOrigin";
            this.riGetOrigin.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riGetOrigin_ButtonClick);
            // 
            // riGetRotation
            // 
            this.riGetRotation.AutoHeight = false;
            this.riGetRotation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riGetRotation.DisplayFormat.FormatString = "n4";
            this.riGetRotation.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riGetRotation.Name = "riGetRotation";
            this.riGetRotation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riGetRotation_ButtonClick);
            // 
            // riUnits
            // 
            this.riUnits.AutoHeight = false;
            this.riUnits.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riUnits.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("mm", "mm", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("cm", "cm", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("m", "m", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("km", "km", -1)});
            this.riUnits.Name = "riUnits";
            // 
            // riGetFolder
            // 
            this.riGetFolder.AutoHeight = false;
            this.riGetFolder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riGetFolder.Name = "riGetFolder";
            this.riGetFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riGetFolder_ButtonClick);
            // 
            // crGeneral
            // 
            this.crGeneral.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.erTitle,
            this.erDrngInDB,
            this.erOriginalPath,
            this.erXRefs,
            this.erUnitsType,
            this.erUnit,
            this.erDecimalsNo,
            this.erBackgroundColor});
            this.crGeneral.Name = "crGeneral";
            this.crGeneral.Properties.Caption = "General";
            // 
            // erTitle
            // 
            this.erTitle.Name = "erTitle";
            this.erTitle.Properties.Caption = "Title";
            this.erTitle.Properties.FieldName = "Title";
            // 
            // erDrngInDB
            // 
            this.erDrngInDB.Height = 18;
            this.erDrngInDB.Name = "erDrngInDB";
            this.erDrngInDB.Properties.Caption = "Drawing in DB";
            this.erDrngInDB.Properties.FieldName = "DrngInDB";
            this.erDrngInDB.Properties.ReadOnly = true;
            this.erDrngInDB.Properties.RowEdit = this.riBoolean;
            // 
            // erOriginalPath
            // 
            this.erOriginalPath.Height = 16;
            this.erOriginalPath.Name = "erOriginalPath";
            this.erOriginalPath.Properties.Caption = "Original path";
            this.erOriginalPath.Properties.FieldName = "OriginalPath";
            this.erOriginalPath.Properties.ReadOnly = true;
            // 
            // erXRefs
            // 
            this.erXRefs.Height = 18;
            this.erXRefs.Name = "erXRefs";
            this.erXRefs.Properties.Caption = "XRefsPath";
            this.erXRefs.Properties.FieldName = "XRefsPath";
            this.erXRefs.Properties.RowEdit = this.riGetFolder;
            // 
            // erUnitsType
            // 
            this.erUnitsType.Height = 15;
            this.erUnitsType.Name = "erUnitsType";
            this.erUnitsType.Properties.Caption = "Units type";
            this.erUnitsType.Properties.FieldName = "UnitsType";
            this.erUnitsType.Properties.RowEdit = this.riUnitsType;
            // 
            // erUnit
            // 
            this.erUnit.Name = "erUnit";
            this.erUnit.Properties.Caption = "Unit";
            this.erUnit.Properties.FieldName = "UnitView";
            this.erUnit.Properties.RowEdit = this.riUnits;
            // 
            // erDecimalsNo
            // 
            this.erDecimalsNo.Name = "erDecimalsNo";
            this.erDecimalsNo.Properties.Caption = "Decimals no";
            this.erDecimalsNo.Properties.FieldName = "DecimalsNo";
            this.erDecimalsNo.Properties.RowEdit = this.riDecimals;
            // 
            // erBackgroundColor
            // 
            this.erBackgroundColor.Name = "erBackgroundColor";
            this.erBackgroundColor.Properties.Caption = "Background color";
            this.erBackgroundColor.Properties.FieldName = "BackgroundColor";
            this.erBackgroundColor.Properties.RowEdit = this.riColor;
            // 
            // crScale
            // 
            this.crScale.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.erScales,
            this.erShowScale,
            this.erScaleDecimals});
            this.crScale.Height = 17;
            this.crScale.Name = "crScale";
            this.crScale.Properties.Caption = "Scale";
            // 
            // erScales
            // 
            this.erScales.Name = "erScales";
            this.erScales.Properties.Caption = "Scale";
            this.erScales.Properties.FieldName = "Scales";
            this.erScales.Properties.RowEdit = this.riGetScale;
            // 
            // erShowScale
            // 
            this.erShowScale.Name = "erShowScale";
            this.erShowScale.Properties.Caption = "Scale dimensions visible";
            this.erShowScale.Properties.FieldName = "ShowScale";
            this.erShowScale.Properties.RowEdit = this.riBoolean;
            // 
            // erScaleDecimals
            // 
            this.erScaleDecimals.Height = 16;
            this.erScaleDecimals.Name = "erScaleDecimals";
            this.erScaleDecimals.Properties.Caption = "Scale Decimals No";
            this.erScaleDecimals.Properties.FieldName = "ScaleDecimalsNo";
            this.erScaleDecimals.Properties.RowEdit = this.riDecimals;
            // 
            // crOrigin
            // 
            this.crOrigin.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.erOrigin,
            this.erShowOrigin});
            this.crOrigin.Height = 17;
            this.crOrigin.Name = "crOrigin";
            this.crOrigin.Properties.Caption = "Origin";
            // 
            // erOrigin
            // 
            this.erOrigin.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.erOriginX,
            this.erOriginY});
            this.erOrigin.Height = 18;
            this.erOrigin.Name = "erOrigin";
            this.erOrigin.Properties.Caption = "Origin coordinates";
            this.erOrigin.Properties.FieldName = "Origin";
            this.erOrigin.Properties.RowEdit = this.riGetOrigin;
            // 
            // erOriginX
            // 
            this.erOriginX.Name = "erOriginX";
            this.erOriginX.Properties.Caption = "X";
            this.erOriginX.Properties.FieldName = "OriginX";
            this.erOriginX.Properties.RowEdit = this.riDouble;
            // 
            // erOriginY
            // 
            this.erOriginY.Height = 16;
            this.erOriginY.Name = "erOriginY";
            this.erOriginY.Properties.Caption = "Y";
            this.erOriginY.Properties.FieldName = "OriginY";
            this.erOriginY.Properties.RowEdit = this.riDouble;
            // 
            // erShowOrigin
            // 
            this.erShowOrigin.Name = "erShowOrigin";
            this.erShowOrigin.Properties.Caption = "Origin axes visible";
            this.erShowOrigin.Properties.FieldName = "ShowOrigin";
            this.erShowOrigin.Properties.RowEdit = this.riBoolean;
            // 
            // crMainDrawingRotation
            // 
            this.crMainDrawingRotation.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.erRotationAngle});
            this.crMainDrawingRotation.Name = "crMainDrawingRotation";
            this.crMainDrawingRotation.Properties.Caption = "Rotation";
            // 
            // erRotationAngle
            // 
            this.erRotationAngle.Name = "erRotationAngle";
            this.erRotationAngle.Properties.Caption = "Rotation in degrees";
            this.erRotationAngle.Properties.FieldName = "RotationAngle";
            this.erRotationAngle.Properties.ReadOnly = true;
            this.erRotationAngle.Properties.RowEdit = this.riGetRotation;
            // 
            // crSheetDetails
            // 
            this.crSheetDetails.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.erSheetTitle});
            this.crSheetDetails.Name = "crSheetDetails";
            this.crSheetDetails.Properties.Caption = "Sheet details";
            // 
            // erSheetTitle
            // 
            this.erSheetTitle.Name = "erSheetTitle";
            this.erSheetTitle.Properties.Caption = "SheetTitle";
            this.erSheetTitle.Properties.FieldName = "SheetTitle";
            // 
            // pdcDrawingProperties
            // 
            this.pdcDrawingProperties.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pdcDrawingProperties.Location = new System.Drawing.Point(0, 459);
            this.pdcDrawingProperties.Name = "pdcDrawingProperties";
            this.pdcDrawingProperties.PropertyGrid = this.pgcDrawingProperties;
            this.pdcDrawingProperties.Size = new System.Drawing.Size(451, 75);
            this.pdcDrawingProperties.TabIndex = 15;
            this.pdcDrawingProperties.TabStop = false;
            // 
            // bmDrawingProperties
            // 
            this.bmDrawingProperties.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.bmDrawingProperties.DockControls.Add(this.barDockControlTop);
            this.bmDrawingProperties.DockControls.Add(this.barDockControlBottom);
            this.bmDrawingProperties.DockControls.Add(this.barDockControlLeft);
            this.bmDrawingProperties.DockControls.Add(this.barDockControlRight);
            this.bmDrawingProperties.Form = this;
            this.bmDrawingProperties.MainMenu = this.bar2;
            this.bmDrawingProperties.MaxItemId = 4;
            this.bmDrawingProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this.bmDrawingProperties.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            this.bar1.Visible = false;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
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
            this.barDockControlTop.Manager = this.bmDrawingProperties;
            this.barDockControlTop.Size = new System.Drawing.Size(451, 41);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 577);
            this.barDockControlBottom.Manager = this.bmDrawingProperties;
            this.barDockControlBottom.Size = new System.Drawing.Size(451, 20);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 41);
            this.barDockControlLeft.Manager = this.bmDrawingProperties;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 536);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(451, 41);
            this.barDockControlRight.Manager = this.bmDrawingProperties;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 536);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // pmSetScale
            // 
            this.pmSetScale.Manager = this.bmDrawingProperties;
            this.pmSetScale.Name = "pmSetScale";
            // 
            // DrawingPropertiesFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 597);
            this.Controls.Add(this.pgcDrawingProperties);
            this.Controls.Add(this.pdcDrawingProperties);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DrawingPropertiesFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DrawingPropertiesFrm";
            this.Load += new System.EventHandler(this.DrawingPropertiesFrm_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pcDialog, 0);
            this.Controls.SetChildIndex(this.pdcDrawingProperties, 0);
            this.Controls.SetChildIndex(this.pgcDrawingProperties, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).EndInit();
            this.pcDialog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgcDrawingProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBoolean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGetScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDouble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUnitsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDecimals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGetOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGetRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riGetFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmDrawingProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSetScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }

}
