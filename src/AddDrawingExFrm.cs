/*
 * Shows a modal dialog where the user picks drawing files, edits per-row settings in a grid of
 * DrawingToOpen rows, and stores them into the project. AddDrawingsEx opens the form. On load it
 * fills the units combo and the scale popup, then queues the file picker with BeginInvoke. A PDF
 * becomes one row per page and a DWF one row per layout. OK runs cbStoreDrawings under a wait form
 * and removes each stored row, and it closes the dialog only once the list is empty, so failed
 * rows stay for another try. CurrentDrawing maps the focused grid row back to its object through
 * the hidden Id column, and PrepGrid commits pending edits before row objects are read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using ILStandardLIB;
using ILVSLib;

using exnLib;
using exnLib.exnServices;

using VectorDraw.Professional.vdObjects;

using HostServices;

namespace miraRix
{
	/// <summary>
	/// Summary description for AddDrawingExFrm.
	/// </summary>
	public class AddDrawingExFrm : ILVSLib.ilFormDialog
	{
		#region initialize
		/// <summary>
		/// Returns true and the ids of the added sheets only when the dialog ends with OK; on OK it
		/// also asks the project view to refresh its tree and, if any stored drawing had a scale,
		/// shows the global scale warning.
		/// </summary>
		public static bool AddDrawingsEx(IProjectDomainExt proj, DrawingOperationMode dom, Guid folderId, ref List<string> sheets)
		{
			// Cleared first so a caller gets null whenever the dialog is cancelled.
			sheets = null;
			bool ret = false;
			using (AddDrawingExFrm drngFrm = new AddDrawingExFrm(proj, dom, folderId))
			{
				if (drngFrm.ShowDialog() == DialogResult.OK)
				{
					ret = true;
					// This can still be null on OK: if the list was empty when OK was pressed,
					// cbStoreDrawings never ran and never created the list.
					sheets = drngFrm.SheetsAdded;
					ILVSLib.Notifications.NotificationsManager.SendNotification(new ProjectViewNotificationMessage(ProjectViewNotificationCode.TreeViewRefresh, proj.ProjGID, drngFrm.SheetsAdded));
					if (drngFrm.ScaleSet)
						ilStandardMessageFrm.ShowMessage("GlobalScaleWarningFlag", ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("GlobalScaleWarningFrmText"), ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("GlobalScaleWarning"), true);
				}
			}
			return ret;
		}

		/// <summary>
		/// Rows bound to the grid. Rows that store successfully are removed, so what remains after
		/// OK is the rows that failed, were skipped or were not reached before cancel.
		/// </summary>
		public BindingList<DrawingToOpen> m_Drawings { get; set; }
		/// <summary>
		/// Sheet ids returned by AddSheet, gathered over every store attempt of this dialog and
		/// created on the first attempt.
		/// </summary>
		public List<string> SheetsAdded { get; set; }
		#endregion initialize

		private IProjectDomainExt m_Proj;
		private PreviewDrawingFrm m_PreviewDrawingFrm;
		/// <summary>
		/// These two instances are passed to every DrawingToOpen built in AddItem, so all rows
		/// share them; a Dpi change clears a row's data in m_PdfDrawings.
		/// </summary>
		private PdfDrawings m_PdfDrawings = new PdfDrawings();
		private DwfDrawings m_DwfDrawings = new DwfDrawings();

		private DrawingOperationMode m_Dom;
		private Guid m_FolderId;

		private DevExpress.XtraBars.BarManager bmAddDrawingsEx;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem bbiAddDrawing;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.Bar bar3;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem bbiDeleteX__Drawing;
		private DevExpress.XtraBars.BarButtonItem bbiPdfView;
        private DevExpress.XtraGrid.GridControl xgDrawings;
        private DevExpress.XtraGrid.Views.Grid.GridView xgvDrawings;
        private DevExpress.XtraGrid.Columns.GridColumn gcFile;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcScale;
        private DevExpress.XtraBars.BarButtonItem bbiPreview;
		private DevExpress.XtraGrid.Columns.GridColumn gcId;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riGetScale;
        private DevExpress.XtraBars.PopupMenu pmSetScale;
        private DevExpress.XtraBars.BarButtonItem bbiFillDown;
        private DevExpress.XtraBars.BarEditItem btnUnitsType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem bbiDrawingsAnalysis;
		private DevExpress.XtraBars.BarButtonItem bbiSettings__ImportDrawingParams;
		private DevExpress.XtraGrid.Columns.GridColumn gcDpi;
		private DevExpress.XtraGrid.Columns.GridColumn gcConvertToVector;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit tiConvertToVector;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riSaveToDB;
		private DevExpress.XtraGrid.Columns.GridColumn gcMessage;
		private DevExpress.XtraGrid.Columns.GridColumn gcSaveToDB;
		private DevExpress.XtraBars.BarSubItem bbiPreviewDrawing;
		private DevExpress.XtraBars.BarButtonItem bbiPreviewDrawing__AndLoadCurrent;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riSaveToDBReadOnly;
		
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Designer-only constructor; m_Proj, m_Drawings and the preview form stay null here.
		/// </summary>
		public AddDrawingExFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds the preview form from the project, creates the empty row list and starts with
		/// ScaleSet false.
		/// </summary>
		public AddDrawingExFrm(IProjectDomainExt proj, DrawingOperationMode dom, Guid folderId)
            : base(proj.OperationId)
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Proj = proj;
			m_PreviewDrawingFrm = new PreviewDrawingFrm(m_Proj);
			ScaleSet = false;

			m_Dom = dom;
			m_FolderId = folderId;

			m_Drawings = new BindingList<DrawingToOpen>();
		}

		public override void SetControlsLayoutVersion()
		{
			base.SetControlsLayoutVersion();
			FrmLayoutVersion = "951ABB74-1085-458A-922C-E0B1BC07BF79";
			xgDrawings.MainView.OptionsLayout.LayoutVersion = "05C61812-48AC-425C-90A2-EB9D184C0A5A";
		}

		public bool ScaleSet {get; set;}
		public override void ExportFormToXLS(string XLSFilename)
		{
			ilLIB.ExportFormControls(XLSFilename, this, bmAddDrawingsEx);
		}

		#region EventHandlers
		/// <summary>
		/// The order matters: the units combo must hold a value before FillBarManager and Init,
		/// because Init goes through UpdateRowView into FillScalesList, which reads that value.
		/// BeginInvoke defers the file picker until the form is up.
		/// </summary>
		private void AddDrawingExFrm_Load(object sender, System.EventArgs e)
		{
			ilLIB.RestoreControlLayout(this, "Extraxion");
			PrepareControls(this.bmAddDrawingsEx);
			FormBorderStyle = FormBorderStyle.Sizable;
			AdjustStandardButtonsPositions(true, true);

			var rep = btnUnitsType.Edit as RepositoryItemComboBox;
			rep.Items.Clear();
			foreach (string s in ilLIB.UnitTypes)
				rep.Items.Add(s);
			// The combo index is the units system minus 2, the inverse of GetUnitsSystem. For
			// example, if UnitsSystemInt returns 3, item 1 is selected and GetUnitsSystem later
			// returns 1 + 2 = 3.
			btnUnitsType.EditValue = rep.Items[UnitsLIB.UnitsSystemInt(AppSpec.Flags.UnitsSystem) - 2];
			FillBarManager();
			Init();
			PrepareDXPopupMenuItem(xgDrawings, "ResetLayout");
			xgvDrawings.OptionsSelection.MultiSelect = true;
			BeginInvoke(new MethodInvoker(AddDrawings));
		}
		/// <summary>
		/// Saves the grid layout under the same key that Load restores, and removes the image
		/// folder that PdfLoad uses.
		/// </summary>
		private void AddDrawingExFrm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            ilLIB.SaveControlLayout(this, "Extraxion");
            PdfLoad.DeleteImagesPath();			
		}

		/// <summary>
		/// Assigning null first forces the grid to rebind to the same list, so additions and
		/// removals made outside the grid show up.
		/// </summary>
		private void Init()
		{
			ilUIUtils.AssignDataSource(xgDrawings, null);
			ilUIUtils.AssignDataSource(xgDrawings, m_Drawings);
			UpdateRowView();
		}

		/// <summary>
		/// Enables the row buttons only when a row is focused; Open Pdf also needs a PDF row. It
		/// then refreshes which scales the popup offers for that row.
		/// </summary>
		private void UpdateRowView()
		{
			DrawingToOpen d = CurrentDrawing;
			bool e = d != null;
			bbiDeleteX__Drawing.Enabled = e;
			bbiPreview.Enabled = e;
			bbiPdfView.Enabled = e && d.IsPdf;
			bbiFillDown.Enabled = e;

			FillScalesList();
		}

		/// <summary>
		/// The unit type goes into Tag, and FillScalesList reads it back to show or hide the
		/// button.
		/// </summary>
		private void AddButton(int unitType, string description)
		{
			DevExpress.XtraBars.BarButtonItem b = new DevExpress.XtraBars.BarButtonItem(bmAddDrawingsEx, description);
			b.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbiSetScale_EditValueChanged);
			b.Tag = unitType;
			pmSetScale.ItemLinks.Add(b);
		}
		/// <summary>
		/// Rebuilds the scale popup with one button per scale of each unit type, in the order
		/// listed.
		/// </summary>
		private void FillBarManager()
		{
			pmSetScale.ItemLinks.Clear();
			int[] unitTyes = new int[] { 0, 2, 4, 3 };

			foreach (int unit in unitTyes)
			{
				var scales = DrawingProperties.GetUnitTypeScales(unit);
				foreach (var kvp in scales)
					AddButton(unit, kvp.Key);
			}
		}

		/// <summary>
		/// Maps the combo text to a units system by index plus 2. Text not found in ilLIB.UnitTypes
		/// counts as index 0, so the result is 2.
		/// </summary>
		private int GetUnitsSystem()
		{
			int s = ilLIB.UnitTypes.IndexOf(btnUnitsType.EditValue.ToString());
			if (s < 0) s = 0;
			return (s + 2);
		}

		/// <summary>
		/// Vector files use unit type 0. Other files use the units system chosen in the combo; for
		/// example, with the second item selected, only buttons tagged 3 are shown. Buttons with a
		/// negative tag are always shown. With no focused row the popup is left as it is.
		/// </summary>
		private void FillScalesList()
		{
            DrawingToOpen drng = CurrentDrawing;
            if (drng == null) return;
			int UnitsSystem = 0;
            if (!drng.File.FileIsVector())
				UnitsSystem = GetUnitsSystem();
			
			for (int i = 0; i < pmSetScale.ItemLinks.Count; i++)
			{
				BarItem bi = pmSetScale.ItemLinks[i].Item;
				if (bi.Tag != null)
				{
					int ut = Convert.ToInt32(bi.Tag.ToString());
					bi.Visibility = ((ut == UnitsSystem) || (ut < 0))? BarItemVisibility.Always : BarItemVisibility.Never;
				}
			}
		}
		/// <summary>
		/// Builds the row name from the file name. A DWF layout name is appended only when the file
		/// has more than one layout. A page number is padded to the digit count of pagesNo, so page
		/// 3 of 12 in plan.pdf gives "plan-03". pageNo 0 means a single item with no suffix and is
		/// stored as page 1.
		/// </summary>
		private void AddItem(string drngName, int pagesNo, int pageNo, string layoutName)
		{
			string Name = Path.GetFileNameWithoutExtension(drngName);
			if (layoutName != "")
			{
				if (pagesNo > 1) Name = Name + "-" + layoutName;
			}
			else
				if (pageNo > 0) Name = Name + "-" + pageNo.ToString("D" + pagesNo.ToString().Length.ToString());

			DrawingToOpen d = new DrawingToOpen(m_PdfDrawings, m_DwfDrawings)
			{
				File = drngName,
				Name = Name,
				LayoutName = layoutName,
				PageNo = pageNo > 0 ? pageNo : 1
			};
			m_Drawings.Add(d);
		}
		
		/// <summary>
		/// Writes the clicked button's caption into the Scale cell of the focused row; the scale
		/// column editor is read-only, so this popup is the way a scale gets set.
		/// </summary>
		private void bbiSetScale_EditValueChanged(object sender, ItemClickEventArgs e)
		{
			pmSetScale.HidePopup();
            DrawingToOpen d = CurrentDrawing;
            if (d == null) return;
			xgvDrawings.SetRowCellValue(xgvDrawings.FocusedRowHandle, gcScale, e.Item.Caption);
		}

		/// <summary>
		/// GetDocName returns the chosen paths joined by ';'; an empty result means nothing was
		/// chosen. A path already present as the File of any row is skipped as a whole, so adding a
		/// multi-page PDF again adds no pages.
		/// </summary>
		private void AddDrawings()
		{
			xgvDrawings.ClearSelection();
			try
			{
				string docName = "";
				if ((docName = exnLibExt.GetDocName("", true, this, true)) == "")
					return;

				while (docName != "")
				{
					// Takes the next path up to ';' out of docName through the ref argument; the
					// loop ends when docName is empty.
					string drngName = ILStandardLIB.ilStandardLIB.StrUpToToken(ref docName, ";");
					// check if drawing is already in the list of drawings. Ignore it if yes.
					if (m_Drawings.ToList().Find(item => item.File == drngName) == null)
					{
						if(drngName.FileIsPDF())
						{
							int cnt = PdfLoad.PagesNo(drngName);
							// A one-page PDF is added with no page suffix, the same as a plain
							// file.
							if (cnt == 1)
								AddItem(drngName, 0, 0, "");
							else
							{
								for (int i = 1; i <= cnt; i++)
									AddItem(drngName, cnt, i, "");
							}
						}
						else if(drngName.FileIsDWF())
						{
							// One row per layout, each carrying the layout count so names get
							// suffixes only when there are several; a DWF with no layouts adds no
							// row.
							var dwf = m_DwfDrawings.Load(drngName);
							foreach(string name in dwf.Layouts)
								AddItem(drngName, dwf.Layouts.Count, 0, name);
						}
						else
							AddItem(drngName, 0, 0, "");
					}
				}
				Init();
			}
			finally
			{
				// Runs on every exit, including the early return when nothing was picked, to bring
				// this form back to the front after the file picker.
				Activate();
			}
		}

		private void bbiAddDrawing_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddDrawings();
		}

		/// <summary>
		/// Returns null when no list is bound or no row is focused; otherwise it reads the focused
		/// row's Id cell, parses it as a Guid and finds the row object with that Id.
		/// </summary>
		private DrawingToOpen CurrentDrawing
		{
			get 
			{
				if (xgDrawings.DataSource == null || xgvDrawings.FocusedRowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
					return null;
				Guid id = new Guid(xgvDrawings.GetRowCellValue(xgvDrawings.FocusedRowHandle, gcId).ToString());
				return m_Drawings.ToList().Find(item => item.Id == id);
			}
		}

		/// <summary>
		/// PrepGrid runs first so edits still open in the grid reach the row before its Drawing is
		/// read. Any exception while getting or showing the drawing is put into the row's Message.
		/// </summary>
		private void PreviewCurrentDrawing()
		{
			PrepGrid();
			DrawingToOpen drng = CurrentDrawing;
			try
			{
				if ((drng != null) && (drng.Drawing != null))
				{
					m_PreviewDrawingFrm.SourceDrawing = drng.Drawing;
					PrepGrid();
					m_PreviewDrawingFrm.ShowDialog(this);
				}
			}
			catch (Exception exc)
			{
				drng.Message = exc.Message;
			}
		}

		private void bbiPreview_ItemClick(object sender, ItemClickEventArgs e)
		{
			PreviewCurrentDrawing();
		}

		/// <summary>
		/// Drops any loaded document and loads it again, then previews it only if loading produced
		/// a Doc. Errors go to Message, and the final PrepGrid shows the new Message in the grid.
		/// </summary>
		private void bbiLoadAndPreviewCurrent_ItemClick(object sender, ItemClickEventArgs e)
		{
			DrawingToOpen drng = CurrentDrawing;
			if (drng != null)
			{
				try
				{
					drng.Message = "";
					PrepGrid();
					drng.SetDoc(null);
					drng.LoadDrawing(true);
					if (drng.Doc != null)
						PreviewCurrentDrawing();
				}
				catch (Exception exc)
				{
					drng.Message = exc.Message;
				}
				finally
				{
					PrepGrid();
				}
			}
		}
		/// <summary>
		/// With a selection, every selected Id is collected before any removal, because removing
		/// rows from the bound list moves the remaining row handles. With no selection it removes
		/// only the focused row.
		/// </summary>
		private void bbiDeleteX_Drawing_ItemClick(object sender, ItemClickEventArgs e)
		{
			DrawingToOpen d = null;
			if (xgvDrawings.SelectedRowsCount > 0)
			{
				// select rows and use them to delete draeigns
				Guid[] rows = new Guid[xgvDrawings.SelectedRowsCount];
				for (int i = 0; i < xgvDrawings.SelectedRowsCount; i++)
					rows[i] = new Guid(xgvDrawings.GetRowCellValue(xgvDrawings.GetSelectedRows()[i], gcId).ToString());
				for (int i = 0; i < rows.Length; i++)
				{
					d = m_Drawings.ToList().Find(item => item.Id == rows[i]);
					if (d != null)
						m_Drawings.Remove(d);
				}
				Init();
			}
			else
			{
				d = CurrentDrawing;
				if (d != null)
				{
					m_Drawings.Remove(d);
					Init();
				}
			}
		}

		/// <summary>
		/// Keeps button states and the scale popup in line with the newly focused row.
		/// </summary>
		private void xgvDrawings_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			UpdateRowView();
		}
		private void bbiView__Pdf_ItemClick(object sender, ItemClickEventArgs e)
		{
			DrawingToOpen d = CurrentDrawing;
			if (d != null)
				d.File.OpenFile();
		}

        /// <summary>
        /// Progress callback for OK. Each row is stored in its own try block, so one failure sets
        /// that row's Message and the loop goes on. DoEvents lets the wait form's Cancel register,
        /// and cancel is checked only between rows. It always returns 1.
        /// </summary>
        public int cbStoreDrawings(ilWaitFrm sender, ref object cbData)
		{
			sender.ButtonCancel.Visible = true;
			sender.Update();
			PrepGrid();
			int unitsSystem = GetUnitsSystem();
			// The scale flag and the sheets added are kept over the attempts of one dialog.
			if (SheetsAdded == null)
				SheetsAdded = new List<string>();

			// Stored rows are removed only after the loop, because removing items from m_Drawings
			// inside the foreach over it would break the enumeration.
			List<DrawingToOpen> drngsAddedToDomain = new List<DrawingToOpen>();
			try
			{
				string strQuote = ILStandardLIB.ilStandardLIB.RsrcMngr.rsrcGetMessage("PleaseWait");
				int index = 0;
				foreach (DrawingToOpen drng in m_Drawings)
				{
					System.Windows.Forms.Application.DoEvents();
					if (sender.DialogResult == DialogResult.Cancel)
					{
						break;
					}
					index++;
					// The progress text shows "index/total", with the drawing name added only in
					// DevMode.
					sender.Msg = strQuote + String.Format("  {0}/{1}  {2}", index, m_Drawings.Count, ilLIB.DevMode ? drng.Name : "");
					try
					{
                        if (!drng.Name.IsValidFileName())
                            ilLIB.MessageException(ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("IllegalCharsInDrawingTitle") + String.Format("  ({0})", drng.Name));
						vdDocument doc = drng.Drawing;
						if (doc == null)
						{
							// A row whose Drawing is null is skipped without a Message and stays
							// in the list; the finally block below still runs.
							continue;
						}
						// store to alias table
						string alias = m_Proj.ProjectDrawingsManagement.GetDrawingUniqueName(drng.Name);
						// The project's drawing management gives a unique alias from the row name,
						// and the drawing is added under that alias into the target folder with
						// the row's file, type, SaveToDB flag, document and import parameters.
						string drwGid = m_Proj.ProjectDrawingsManagement.AddDrawing(m_FolderId, alias, drng.File, drng.DrngType, drng.SaveToDB, 0, doc, drng.ImportParams);
						DrawingProperties drwProps = new DrawingProperties(drwGid);
						drwProps.SetDefaultValues(m_Proj, drng.DrngType);
						// Every drawing gets the units system from the combo and that system's
						// default linear unit, whether or not a scale is set.
						drwProps.UnitsType = unitsSystem;
						drwProps.Unit = UnitsLIB.DefaultLinearUnit(exnLib.exnServices.ExnAppServices.Lib.BaseToDisplayUnit, unitsSystem);

						// store drawing properties
						if (drng.Scale != "")
						{
							if (!drng.StoreAsVector) drwProps.Unit = UnitsLIB.DefaultLinearUnit(exnLib.exnServices.ExnAppServices.Lib.BaseToDisplayUnit, unitsSystem);
							drwProps.ScaleSpec = drwProps.GlobalScale(drng.Scale);
							drwProps.PropsAreSet = 1;
							// Any stored row with a scale sets this flag, and it is never reset
							// during the dialog, so AddDrawingsEx shows the scale warning once.
							ScaleSet = true;
						}
						drwProps.Save(m_Proj);

						// Sheets are created only in the View and LogicNetwork modes; in other
						// modes SheetsAdded gets nothing.
						if ((m_Dom == DrawingOperationMode.View) || (m_Dom == DrawingOperationMode.LogicNetwork))
						{
							// add sheet
							string id = m_Proj.ProjectDrawingsManagement.AddSheet(alias, drwGid, m_Dom, false);
							SheetsAdded.Add(id);
						}
						drngsAddedToDomain.Add(drng);
					}
					catch (Exception exc)
					{
						drng.Message = exc.Message;
					}
					finally
					{
						// The loaded document is dropped for every row, stored or failed, so a
						// later try or preview loads it again.
						drng.SetDoc(null);
					}
				}				
			}
			finally
			{
				// remove sucessfully inserted drawings
				foreach(DrawingToOpen drng in drngsAddedToDomain)
					m_Drawings.Remove(drng);
				PrepGrid();
			}
			return 1;
		}

		/// <summary>
		/// An empty list closes with OK at once. Otherwise the rows are stored, and DrawingsUpdated
		/// is sent even if some rows failed.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if (m_Drawings.Count == 0)
			{
				DialogResult = DialogResult.OK;
				return;
			}
			try
			{
				object cbData = null;
                ilWaitFrm.ShowProgress(cbStoreDrawings, ref cbData);
				ILVSLib.Notifications.NotificationsManager.SendNotification(new ProjectDomainNotificationMessage(ProjectDomainNotificationCode.DrawingsUpdated, m_Proj.ProjGID, null));
				// For example, with 5 rows of which 4 are stored and 1 fails, one row remains, so
				// DialogResult stays None and the dialog remains open showing that row's Message.
				DialogResult = (m_Drawings.Count == 0)? DialogResult.OK : DialogResult.None;
			}
			finally
			{
				Init();
			}
		}

		/// <summary>
		/// xAdd is half the horizontal frame width, and yAdd is the vertical frame minus one side
		/// border. For example, Width 786 with client width 770 gives xAdd 8, and Height 583 with
		/// client height 544 gives yAdd 31. The popup is placed from these values and the editor's
		/// bounds.
		/// </summary>
		private void riGetScale_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			int xAdd = (Width - ClientSize.Width) / 2;
			int yAdd = Height - ClientSize.Height - xAdd;
			Point pt = new Point((sender as ButtonEdit).Right + Left - 100, (sender as ButtonEdit).Bottom + Top + yAdd + 30);
			pmSetScale.ShowPopup(pt);
		}
        /// <summary>
        /// Copies the focused cell's value into every row below it. It walks from the first row,
        /// and the flag turns on at the source row, so writing starts at the next row. Values in
        /// the Name column get a running suffix: "A" in row 2 of 5 gives rows 3 to 5 the names A_1,
        /// A_2 and A_3. Focus goes back to the source row at the end.
        /// </summary>
        private void FillDown()
        {
			xgvDrawings.ClearSelection();
			PrepGrid();
            DrawingToOpen d = CurrentDrawing;
            if (d == null) return;

            GridColumn col = xgvDrawings.FocusedColumn;
            if (col == null) return;

			int RowHandle = xgvDrawings.FocusedRowHandle;
			try
			{
				object value = xgvDrawings.GetRowCellValue(xgvDrawings.FocusedRowHandle, col);
				bool IsVector = d.File.FileIsVector();
				xgvDrawings.MoveFirst();
				int ti = 0;
				bool FirstRowIsReached = false;
				
				xgvDrawings.BeginDataUpdate();
				while (true)
				{
					if (FirstRowIsReached)
					{
						DrawingToOpen cr = CurrentDrawing; 
						if (col == gcName)
						{
							ti++;
							xgvDrawings.SetRowCellValue(xgvDrawings.FocusedRowHandle, col, (col == gcScale)? value : (value != null ? value.ToString() : null) + "_" + ti.ToString());
						}
						else if (((col == gcScale) && (d.DrngType == cr.DrngType)) ||
								 ((col == gcDpi) && (cr.IsPdf)) ||
								 ((col == gcConvertToVector) && (cr.IsPdf)) ||
								 ((col == gcSaveToDB) && (cr.IsVector)))
							xgvDrawings.SetRowCellValue(xgvDrawings.FocusedRowHandle, col, value);
					}

					else
						FirstRowIsReached = FirstRowIsReached || (xgvDrawings.FocusedRowHandle == RowHandle);
					if (xgvDrawings.IsLastRow)
					{
						break;
					}
					xgvDrawings.MoveNext();
				}
			}
			finally
			{
				xgvDrawings.EndDataUpdate();
			}
            xgvDrawings.FocusedRowHandle = RowHandle;
        }
        private void bbiFillDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            FillDown();
        }

        /// <summary>
        /// Only raster rows lose their scale, because their scale list depends on the units system,
        /// while vector rows always use unit type 0.
        /// </summary>
        private void ResetScales()
		{
			foreach (DrawingToOpen dr in m_Drawings)
				if (!dr.IsVector)
					dr.Scale = "";
		}
        /// <summary>
        /// A units change clears raster scales, and the rebind refreshes the scale popup for the
        /// new system.
        /// </summary>
        private void btnUnitsType_EditValueChanged(object sender, EventArgs e)
        {
			ResetScales();
			Init();
        }

        /// <summary>
        /// Loads every row once so load errors and results show in the grid before storing.
        /// Exceptions are ignored and the next row is tried, and IsAnalysing is reset in every
        /// case.
        /// </summary>
        public int cbAnalysePdfDrawings(ilWaitFrm sender, ref object cbData)
		{
			sender.ButtonCancel.Visible = true;
			sender.Update();
			cbData = null;
            string strQuote = ILStandardLIB.ilStandardLIB.RsrcMngr.rsrcGetMessage("PleaseWait");
			int index = 0;
			foreach (var drng in m_Drawings)
			{
				System.Windows.Forms.Application.DoEvents();
				if (sender.DialogResult == DialogResult.Cancel)
				{
					break;
				}
				index++;
				sender.Msg = strQuote + String.Format("  {0}/{1}", index, m_Drawings.Count);
				try
				{
					drng.IsAnalysing = true;
					drng.LoadDrawing(true);
				}
				catch { }
				finally
				{
					drng.IsAnalysing = false;
				}
			}
			PrepGrid();
			return 1;
		}
		/// <summary>
		/// Clears each Message and loaded document first, so every row is analysed from a fresh
		/// load.
		/// </summary>
		private void bbiAnalyseDrawings_ItemClick(object sender, ItemClickEventArgs e)
		{
			xgvDrawings.ClearSelection();
			object cbData = true;
			foreach (var drng in m_Drawings)
			{
				drng.Message = "";
				drng.SetDoc(null);
			}
			PrepGrid();
            int res = ilWaitFrm.ShowProgress(cbAnalysePdfDrawings, ref cbData);
			UpdateRowView();
		}

		/// <summary>
		/// The order counts: PostEditor saves the open editor's value into the row object before
		/// CloseEditor discards the editor, then the row and grid display are refreshed.
		/// </summary>
		private void PrepGrid()
		{
			xgvDrawings.PostEditor();
			xgvDrawings.CloseEditor();
			xgvDrawings.UpdateCurrentRow();
			xgvDrawings.RefreshData();
			xgDrawings.Update();
		}
		private void bbiImportDrawingParams_ItemClick(object sender, ItemClickEventArgs e)
		{
            using (ImportDrawingParamsFrm frm = new ImportDrawingParamsFrm(OperationId))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// For vector and image files, the Dpi and ConvertToVector cells are painted with only the
        /// background, so their values are hidden; Handled stops the default drawing.
        /// </summary>
        private void xgvDrawings_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
			if (e.RowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
				return;
			if ((e.Column == gcConvertToVector) || (e.Column == gcDpi))
			{
				object fname = xgvDrawings.GetRowCellValue(e.RowHandle, gcFile);
				if (fname == null) return;
				if (fname.ToString().FileIsVector() || fname.ToString().FileIsImage())
				{
					Color bkColor = Color.White;
					if(e.RowHandle == xgvDrawings.FocusedRowHandle)
						bkColor = xgvDrawings.Appearance.SelectedRow.BackColor;
				else
						bkColor = ilLIB.MainFrmIntfc.DefAppearance.BackColor;

					using (Brush b = new LinearGradientBrush(e.Bounds, bkColor, bkColor, LinearGradientMode.Horizontal))
						e.Graphics.FillRectangle(b, e.Bounds);
					e.Handled = true;
				}
			}
        }

        /// <summary>
        /// Matches the painting above: Dpi and ConvertToVector cannot be edited for vector or image
        /// files, and SaveToDB cannot be edited for PDF, image or DWF files.
        /// </summary>
        private void xgvDrawings_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
			var vw = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			if (vw == null) return;

			if (vw.FocusedRowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
				return;
			object fname = xgvDrawings.GetRowCellValue(vw.FocusedRowHandle, gcFile);
			if (fname == null) return;
			string name = fname.ToString();

			if ((vw.FocusedColumn == gcConvertToVector) || (vw.FocusedColumn == gcDpi))
				e.Cancel = name.FileIsVector() || name.FileIsImage();
			else if(vw.FocusedColumn == gcSaveToDB)
				e.Cancel = name.FileIsPDF() || name.FileIsImage() || name.FileIsDWF();
        }

        /// <summary>
        /// Gives the SaveToDB cell of PDF and image rows the background colour of the other blocked
        /// cells.
        /// </summary>
        private void xgvDrawings_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
			if (e.RowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
				return;
			if (e.Column == gcSaveToDB)
			{
				object fname = xgvDrawings.GetRowCellValue(e.RowHandle, gcFile);
				if (fname == null) return;
                if (fname.ToString().FileIsPDF() || fname.ToString().FileIsImage())
				{
					Color bkColor = Color.White;
					if(e.RowHandle == xgvDrawings.FocusedRowHandle)
						bkColor = xgvDrawings.Appearance.SelectedRow.BackColor;
				else
						bkColor = ilLIB.MainFrmIntfc.DefAppearance.BackColor;
					e.Appearance.BackColor = bkColor;
				}
			}
		}

		/// <summary>
		/// PDF and image rows get the read-only checkbox for SaveToDB; all other rows get the
		/// editable one.
		/// </summary>
		private void xgvDrawings_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			if (e.RowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
				return;
			if (e.Column == gcSaveToDB)
			{
				object fname = xgvDrawings.GetRowCellValue(e.RowHandle, gcFile);
				if (fname == null) return;
                if (fname.ToString().FileIsPDF() || fname.ToString().FileIsImage())
					e.RepositoryItem = riSaveToDBReadOnly;
				else
					e.RepositoryItem = riSaveToDB;
			}
		}

		/// <summary>
		/// A change to Dpi or ConvertToVector drops the focused row's loaded document so it loads
		/// again with the new setting; a Dpi change also clears that row's PDF data.
		/// </summary>
		private void xgvDrawings_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.RowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
				return;
			if ((e.Column == gcDpi) || (e.Column == gcConvertToVector))
			{
				var drng = CurrentDrawing;
				if (drng != null)
				{
					drng.SetDoc(null);
					if (e.Column == gcDpi) m_PdfDrawings.ClearPdf(drng);
				}
			}
		}
		#endregion
		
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
				// The preview form is created in the constructor and not added to components, so
				// it is disposed here on its own.
				if (m_PreviewDrawingFrm != null)
					m_PreviewDrawingFrm.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bmAddDrawingsEx = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.bbiAddDrawing = new DevExpress.XtraBars.BarButtonItem();
			this.bbiPreviewDrawing = new DevExpress.XtraBars.BarSubItem();
			this.bbiPreview = new DevExpress.XtraBars.BarButtonItem();
			this.bbiPreviewDrawing__AndLoadCurrent = new DevExpress.XtraBars.BarButtonItem();
			this.bbiPdfView = new DevExpress.XtraBars.BarButtonItem();
			this.bbiDrawingsAnalysis = new DevExpress.XtraBars.BarButtonItem();
			this.bbiDeleteX__Drawing = new DevExpress.XtraBars.BarButtonItem();
			this.bbiFillDown = new DevExpress.XtraBars.BarButtonItem();
			this.bbiSettings__ImportDrawingParams = new DevExpress.XtraBars.BarButtonItem();
			this.btnUnitsType = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.bar3 = new DevExpress.XtraBars.Bar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.xgDrawings = new DevExpress.XtraGrid.GridControl();
			this.xgvDrawings = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcFile = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcSaveToDB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riSaveToDB = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gcScale = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riGetScale = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.gcDpi = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcConvertToVector = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tiConvertToVector = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gcMessage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riSaveToDBReadOnly = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.pmSetScale = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pcDialog)).BeginInit();
			this.pcDialog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bmAddDrawingsEx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xgDrawings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xgvDrawings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riSaveToDB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riGetScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tiConvertToVector)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riSaveToDBReadOnly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmSetScale)).BeginInit();
			this.SuspendLayout();
			// 
			// pcDialog
			// 
			this.pcDialog.Location = new System.Drawing.Point(0, 478);
			this.pcDialog.Size = new System.Drawing.Size(770, 43);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.Location = new System.Drawing.Point(5456, 8);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(5548, 8);
			// 
			// ttcCommon.Appearance
			// 
			this.ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.ttcCommon.Appearance.Options.UseFont = true;
			// 
			// bmAddDrawingsEx
			// 
			this.bmAddDrawingsEx.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
			this.bmAddDrawingsEx.DockControls.Add(this.barDockControlTop);
			this.bmAddDrawingsEx.DockControls.Add(this.barDockControlBottom);
			this.bmAddDrawingsEx.DockControls.Add(this.barDockControlLeft);
			this.bmAddDrawingsEx.DockControls.Add(this.barDockControlRight);
            this.bmAddDrawingsEx.Form = this;
            this.bmAddDrawingsEx.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiAddDrawing,
            this.bbiDeleteX__Drawing,
            this.bbiPdfView,
            this.bbiPreview,
            this.bbiFillDown,
            this.btnUnitsType,
            this.bbiDrawingsAnalysis,
            this.bbiSettings__ImportDrawingParams,
            this.bbiPreviewDrawing,
            this.bbiPreviewDrawing__AndLoadCurrent});
			this.bmAddDrawingsEx.MainMenu = this.bar2;
			this.bmAddDrawingsEx.MaxItemId = 12;
			this.bmAddDrawingsEx.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
			this.bmAddDrawingsEx.StatusBar = this.bar3;
			// 
			// bar1
			// 
			this.bar1.BarName = "Tools";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddDrawing),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPreviewDrawing, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDrawingsAnalysis),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDeleteX__Drawing),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFillDown, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSettings__ImportDrawingParams, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUnitsType)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawBorder = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			this.bar1.Text = "Tools";
			// 
			// bbiAddDrawing
			// 
			this.bbiAddDrawing.Caption = "Add drawings";
			this.bbiAddDrawing.Id = 0;
			this.bbiAddDrawing.Name = "bbiAddDrawing";
			this.bbiAddDrawing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddDrawing_ItemClick);
			// 
			// bbiPreviewDrawing
			// 
			this.bbiPreviewDrawing.Caption = "Preview";
			this.bbiPreviewDrawing.Id = 10;
			this.bbiPreviewDrawing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPreviewDrawing__AndLoadCurrent),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPdfView, true)});
			this.bbiPreviewDrawing.Name = "bbiPreviewDrawing";
			this.bbiPreviewDrawing.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			// 
			// bbiPreview
			// 
			this.bbiPreview.Caption = "Preview";
			this.bbiPreview.Id = 3;
			this.bbiPreview.Name = "bbiPreview";
			this.bbiPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPreview_ItemClick);
			// 
			// bbiPreviewDrawing__AndLoadCurrent
			// 
			this.bbiPreviewDrawing__AndLoadCurrent.Caption = "Load and preview current";
			this.bbiPreviewDrawing__AndLoadCurrent.Id = 11;
			this.bbiPreviewDrawing__AndLoadCurrent.Name = "bbiPreviewDrawing__AndLoadCurrent";
			this.bbiPreviewDrawing__AndLoadCurrent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiLoadAndPreviewCurrent_ItemClick);
			// 
			// bbiPdfView
			// 
			this.bbiPdfView.Caption = "Open Pdf";
			this.bbiPdfView.Id = 2;
			this.bbiPdfView.Name = "bbiPdfView";
			this.bbiPdfView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiView__Pdf_ItemClick);
			// 
			// bbiDrawingsAnalysis
			// 
			this.bbiDrawingsAnalysis.Caption = "Analyse";
			this.bbiDrawingsAnalysis.Id = 7;
			this.bbiDrawingsAnalysis.Name = "bbiDrawingsAnalysis";
			this.bbiDrawingsAnalysis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAnalyseDrawings_ItemClick);
			// 
			// bbiDeleteX__Drawing
			// 
			this.bbiDeleteX__Drawing.Caption = "Delete drawing";
			this.bbiDeleteX__Drawing.Id = 1;
			this.bbiDeleteX__Drawing.Name = "bbiDeleteX__Drawing";
			this.bbiDeleteX__Drawing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDeleteX_Drawing_ItemClick);
			// 
			// bbiFillDown
			// 
			this.bbiFillDown.Caption = "Fill down";
			this.bbiFillDown.Id = 5;
			this.bbiFillDown.Name = "bbiFillDown";
			this.bbiFillDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFillDown_ItemClick);
			// 
			// bbiSettings__ImportDrawingParams
			// 
			this.bbiSettings__ImportDrawingParams.Caption = "Import Drawing Params";
			this.bbiSettings__ImportDrawingParams.Id = 9;
			this.bbiSettings__ImportDrawingParams.Name = "bbiSettings__ImportDrawingParams";
			this.bbiSettings__ImportDrawingParams.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImportDrawingParams_ItemClick);
			// 
			// btnUnitsType
			// 
			this.btnUnitsType.Caption = "Units type";
			this.btnUnitsType.Edit = this.repositoryItemComboBox1;
			this.btnUnitsType.EditWidth = 122;
			this.btnUnitsType.Id = 6;
			this.btnUnitsType.Name = "btnUnitsType";
			this.btnUnitsType.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
			this.btnUnitsType.EditValueChanged += new System.EventHandler(this.btnUnitsType_EditValueChanged);
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.AutoHeight = false;
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "Metric (Decimal)",
            "US Engineering",
            "US Architecture"});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
			this.barDockControlTop.Manager = this.bmAddDrawingsEx;
			this.barDockControlTop.Size = new System.Drawing.Size(770, 49);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 521);
			this.barDockControlBottom.Manager = this.bmAddDrawingsEx;
			this.barDockControlBottom.Size = new System.Drawing.Size(770, 23);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 49);
			this.barDockControlLeft.Manager = this.bmAddDrawingsEx;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 472);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(770, 49);
			this.barDockControlRight.Manager = this.bmAddDrawingsEx;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 472);
			// 
			// xgDrawings
			// 
			this.xgDrawings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xgDrawings.Location = new System.Drawing.Point(0, 49);
			this.xgDrawings.MainView = this.xgvDrawings;
			this.xgDrawings.MenuManager = this.bmAddDrawingsEx;
			this.xgDrawings.Name = "xgDrawings";
			this.xgDrawings.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riGetScale,
            this.tiConvertToVector,
            this.riSaveToDB,
            this.riSaveToDBReadOnly});
			this.xgDrawings.Size = new System.Drawing.Size(770, 429);
			this.xgDrawings.TabIndex = 5;
			this.xgDrawings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.xgvDrawings});
			// 
			// xgvDrawings
			// 
			this.xgvDrawings.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcFile,
            this.gcName,
            this.gcSaveToDB,
            this.gcScale,
            this.gcDpi,
            this.gcConvertToVector,
            this.gcMessage,
            this.gcId});
			this.xgvDrawings.GridControl = this.xgDrawings;
			this.xgvDrawings.Name = "xgvDrawings";
			this.xgvDrawings.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.xgvDrawings.OptionsFilter.AllowFilterEditor = false;
			this.xgvDrawings.OptionsView.ShowGroupPanel = false;
			this.xgvDrawings.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.xgvDrawings_CustomDrawCell);
			this.xgvDrawings.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.xgvDrawings_RowCellStyle);
			this.xgvDrawings.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.xgvDrawings_CustomRowCellEdit);
			this.xgvDrawings.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.xgvDrawings_ShowingEditor);
			this.xgvDrawings.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.xgvDrawings_FocusedRowChanged);
			this.xgvDrawings.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.xgvDrawings_CellValueChanged);
			// 
			// gcFile
			// 
			this.gcFile.Caption = "File";
			this.gcFile.FieldName = "File";
			this.gcFile.Name = "gcFile";
			this.gcFile.OptionsColumn.AllowEdit = false;
			this.gcFile.OptionsColumn.AllowFocus = false;
			this.gcFile.Visible = true;
			this.gcFile.VisibleIndex = 0;
			this.gcFile.Width = 155;
			// 
			// gcName
			// 
			this.gcName.Caption = "Name";
			this.gcName.FieldName = "Name";
			this.gcName.Name = "gcName";
			this.gcName.Visible = true;
			this.gcName.VisibleIndex = 1;
			this.gcName.Width = 124;
			// 
			// gcSaveToDB
			// 
			this.gcSaveToDB.Caption = "SaveToDB";
			this.gcSaveToDB.ColumnEdit = this.riSaveToDB;
			this.gcSaveToDB.FieldName = "SaveToDB";
			this.gcSaveToDB.Name = "gcSaveToDB";
			this.gcSaveToDB.Visible = true;
			this.gcSaveToDB.VisibleIndex = 2;
			// 
			// riSaveToDB
			// 
			this.riSaveToDB.AutoHeight = false;
			this.riSaveToDB.Name = "riSaveToDB";
			// 
			// gcScale
			// 
			this.gcScale.Caption = "Scale";
			this.gcScale.ColumnEdit = this.riGetScale;
			this.gcScale.FieldName = "Scale";
			this.gcScale.Name = "gcScale";
			this.gcScale.Visible = true;
			this.gcScale.VisibleIndex = 3;
			this.gcScale.Width = 80;
			// 
			// riGetScale
			// 
			this.riGetScale.AutoHeight = false;
			this.riGetScale.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
			this.riGetScale.Name = "riGetScale";
			this.riGetScale.ReadOnly = true;
			this.riGetScale.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riGetScale_ButtonClick);
			// 
			// gcDpi
			// 
			this.gcDpi.Caption = "Dpi";
			this.gcDpi.FieldName = "Dpi";
			this.gcDpi.Name = "gcDpi";
			this.gcDpi.Visible = true;
			this.gcDpi.VisibleIndex = 4;
			this.gcDpi.Width = 34;
			// 
			// gcConvertToVector
			// 
			this.gcConvertToVector.Caption = "ConvertToVector";
			this.gcConvertToVector.ColumnEdit = this.tiConvertToVector;
			this.gcConvertToVector.FieldName = "ConvertToVector";
			this.gcConvertToVector.Name = "gcConvertToVector";
			this.gcConvertToVector.Visible = true;
			this.gcConvertToVector.VisibleIndex = 5;
			this.gcConvertToVector.Width = 38;
			// 
			// tiConvertToVector
			// 
			this.tiConvertToVector.AutoHeight = false;
			this.tiConvertToVector.Name = "tiConvertToVector";
			// 
			// gcMessage
			// 
			this.gcMessage.Caption = "Message";
			this.gcMessage.FieldName = "Message";
			this.gcMessage.Name = "gcMessage";
			this.gcMessage.OptionsColumn.ReadOnly = true;
			this.gcMessage.Visible = true;
			this.gcMessage.VisibleIndex = 6;
			this.gcMessage.Width = 142;
			// 
			// gcId
			// 
			this.gcId.Caption = "Id";
			this.gcId.FieldName = "Id";
			this.gcId.Name = "gcId";
			this.gcId.OptionsColumn.ShowInCustomizationForm = false;
			this.gcId.OptionsColumn.ShowInExpressionEditor = false;
			// 
			// riSaveToDBReadOnly
			// 
			this.riSaveToDBReadOnly.AutoHeight = false;
			this.riSaveToDBReadOnly.Name = "riSaveToDBReadOnly";
			this.riSaveToDBReadOnly.ReadOnly = true;
			// 
			// pmSetScale
			// 
			this.pmSetScale.Manager = this.bmAddDrawingsEx;
			this.pmSetScale.Name = "pmSetScale";
			// 
			// AddDrawingExFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(770, 544);
			this.Controls.Add(this.xgDrawings);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "AddDrawingExFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddDrawingExFrm_FormClosing);
			this.Load += new System.EventHandler(this.AddDrawingExFrm_Load);
			this.Controls.SetChildIndex(this.barDockControlTop, 0);
			this.Controls.SetChildIndex(this.barDockControlBottom, 0);
			this.Controls.SetChildIndex(this.barDockControlRight, 0);
			this.Controls.SetChildIndex(this.barDockControlLeft, 0);
			this.Controls.SetChildIndex(this.pcDialog, 0);
			this.Controls.SetChildIndex(this.xgDrawings, 0);
			((System.ComponentModel.ISupportInitialize)(this.pcDialog)).EndInit();
			this.pcDialog.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bmAddDrawingsEx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xgDrawings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xgvDrawings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riSaveToDB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riGetScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tiConvertToVector)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riSaveToDBReadOnly)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmSetScale)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}

}
