/*
 * Builds the host window: a tab container for open sheets, a Module menu that sets the project's
 * active module, and Drawings and Sheet menus that run tree actions, dialogs and sheet edits
 * through the project held in Proj. Sheet edits pass through EditSheet, which defers the work with
 * BeginInvoke, locks the selected tab's sheet, loads it through SheetsOperations, runs the edit,
 * refreshes and unlocks. Figure edits record a DrngAction before changing anything and add it to
 * the tab's UndoList after the save, and UndoLast undoes the newest one. NotificationsManager
 * messages open sheet tabs, redraw a refreshed sheet or reload matching tabs from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using bririzoLib;
using ILVSLib.Notifications;
using miraRix;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace ILVSLib
{
    /// <summary>
    /// The host's main window: a menu calling the drawings module, and tabs for the open sheets.
    /// </summary>
    public class MainFrm : Form, IMainFrmOperations
    {
        /// <summary>
        /// Status bar text, set by SelectDrawing and SelectIfcModel to the chosen drawing's title.
        /// </summary>
        private readonly ToolStripStatusLabel m_Status = new ToolStripStatusLabel();
        /// <summary>
        /// Holds one item per module plus "None"; SetModule keeps only the clicked item checked.
        /// </summary>
        private readonly ToolStripMenuItem m_ModuleMenu = new ToolStripMenuItem("&Module");

        /// <summary>
        /// The Fill-docked container is added before the menu and status strips, so those strips
        /// dock first and take their edges while the container fills what remains.
        /// </summary>
        public MainFrm(IProjectDomainExt proj)
        {
            Proj = proj;
            Text = "Drawings";
            Size = new Size(1000, 700);
            proj.ProjUI.DocsContainer = new DocsContainerT { Dock = DockStyle.Fill };
            Controls.Add(proj.ProjUI.DocsContainer);

            var menu = new MenuStrip();
            // Each iteration's lambda captures its own module; for the "None" string, module as
            // lncModules? is null, so choosing it clears the active module.
            foreach (var module in new object[] { lncModules.PrjBook, lncModules.ProjLib, lncModules.PointCloud, "None" })
                m_ModuleMenu.DropDownItems.Add(module.ToString(), null, (s, e) => SetModule((ToolStripMenuItem)s, module as lncModules?));
            menu.Items.Add(m_ModuleMenu);
            var drawings = new ToolStripMenuItem("&Drawings");
            // This item opens the tree through the project's MdtrExec; the next two build the tree
            // action directly in Drawings and MainDrawings modes, and their results are not used.
            drawings.DropDownItems.Add("Drawings &tree", null, (s, e) => Proj.MdtrExec(ProjMdtrActions.EditTreeOfDrawings, null));
            drawings.DropDownItems.Add("Drawings and s&heets", null,
                (s, e) => new EditDrawingsTreeAction(Proj.OperationId, Proj, DrawingsTreeMode.Drawings).PerformAction(null));
            drawings.DropDownItems.Add("&Main drawings and sheets", null,
                (s, e) => new EditDrawingsTreeAction(Proj.OperationId, Proj, DrawingsTreeMode.MainDrawings).PerformAction(null));
            drawings.DropDownItems.Add("&Select drawing", null, (s, e) => SelectDrawing());
            drawings.DropDownItems.Add("&Open sheets of a drawing", null, (s, e) => OpenSheets());
            drawings.DropDownItems.Add("Select &IFC model", null, (s, e) => SelectIfcModel());
            drawings.DropDownItems.Add("IFC &models list", null, (s, e) => { using (var frm = new IfcDrawingsFrm_Grid(new EditIfcDrawingsAction(Proj.OperationId, Proj))) frm.ShowDialog(this); });
            menu.Items.Add(drawings);
            var sheet = new ToolStripMenuItem("S&heet");
            sheet.DropDownItems.Add("&Grid lines", null, (s, e) => GridLines());
            sheet.DropDownItems.Add("&Compare with file", null, (s, e) => CompareWithFile());
            // Delete erases the selection, clears the erased items and returns true, so
            // EditFigures goes on to save and keep the undo entry; the other edits pass on the
            // result of their Cmd call.
            sheet.DropDownItems.Add("&Delete selected figures", null, (s, e) => EditFigures(p => new DrngDeleteFigureAction(p), (doc, sel) => { doc.CommandAction.CmdErase(sel); doc.ClearEraseItems(); return true; }));
            sheet.DropDownItems.Add("Dupli&cate selected figures", null, (s, e) => EditFigures(p => new DrngDuplicateFigureAction(p), (doc, sel) => doc.CommandAction.CmdCopy(sel)));
            sheet.DropDownItems.Add("Mi&rror selected figures", null, (s, e) => EditFigures(p => new DrngMirrorFiguresAction(p), (doc, sel) => doc.CommandAction.CmdMirror(sel)));
            sheet.DropDownItems.Add("&Move selected figures", null, (s, e) => EditFigures(p => new DrngMoveFiguresAction(p), (doc, sel) => doc.CommandAction.CmdMove(sel)));
            sheet.DropDownItems.Add("R&otate selected figures", null, (s, e) => EditFigures(p => new DrngRotateFiguresAction(p), (doc, sel) => doc.CommandAction.CmdRotate(sel)));
            // Undo goes through EditSheet for its deferral, lock and refresh, but it uses neither
            // ops nor the loaded document, only the tab's undo list.
            sheet.DropDownItems.Add("&Undo", null, (s, e) => EditSheet((ops, page, doc) => UndoLast(page)));
            menu.Items.Add(sheet);
            MainMenuStrip = menu;
            Controls.Add(menu);
            var status = new StatusStrip();
            status.Items.Add(m_Status);
            Controls.Add(status);

            // The window starts with PrjBook, the first item, checked and active.
            SetModule((ToolStripMenuItem)m_ModuleMenu.DropDownItems[0], lncModules.PrjBook);
            // A static event keeps its handlers, so Dispose detaches this one before the window is
            // gone.
            NotificationsManager.NotificationSent += OnNotification;
        }

        public IProjectDomainExt Proj { get; }

        protected override void Dispose(bool disposing)
        {
            NotificationsManager.NotificationSent -= OnNotification;
            base.Dispose(disposing);
        }

        private void SetModule(ToolStripMenuItem item, lncModules? module)
        {
            foreach (ToolStripMenuItem i in m_ModuleMenu.DropDownItems)
                i.Checked = i == item;
            // A value gives a new ActiveModuleT for that module; null leaves the project with no
            // active module.
            Proj.ProjUI.ActiveModule = module.HasValue ? new ActiveModuleT { ModuleSpec = module.Value } : null;
        }

        /// <summary>The drawing chosen in the tree's selection mode, or Guid.Empty.</summary>
        private Guid PickDrawing()
        {
            var action = new EditDrawingsTreeAction(Proj.OperationId, Proj, DrawingsTreeMode.SelectDrawing);
            // DrawingId is read only when PerformAction returns true; a cancelled tree gives
            // Guid.Empty, which both callers treat as no choice.
            return action.PerformAction(null) ? action.DrawingId : Guid.Empty;
        }

        private void SelectDrawing()
        {
            Guid id = PickDrawing();
            // Only the DRNGTitle field of the chosen drawing is loaded, and the first row's title
            // goes to the status bar.
            if (id != Guid.Empty)
                m_Status.Text = "Selected: " + Proj.Services.ProjectsHostServices.LoadDrawing(id, "DRNGTitle").Rows[0]["DRNGTitle"];
        }

        private void OpenSheets()
        {
            Guid id = PickDrawing();
            // Each sheet row gives its DRNGGID, which OpenSheet uses as the tab's name and the
            // sheet id; a sheet that is already open is only selected, and the last sheet listed
            // ends up as the selected tab.
            if (id != Guid.Empty)
                foreach (DataRow row in Proj.Services.ProjectsHostServices.LoadSheetsOfDrawing(id, "DRNGGID").Rows)
                    OpenSheet(row["DRNGGID"].ToString());
        }

        private void SelectIfcModel()
        {
            Guid id = IfcDrawingsFrm.SelectModel(Proj);
            // Guid.Empty from the IFC model picker means nothing was chosen.
            if (id == Guid.Empty)
                return;
            DataRow row = Proj.Services.ProjectsHostServices.LoadDrawing(id, "DRNGTitle,DrngVersionId").Rows[0];
            // The revision is appended only when DrngVersionId is above zero: title "A" with
            // version 2 shows "Selected: A, revision 2", and with version 0 just "Selected: A".
            m_Status.Text = "Selected: " + row["DRNGTitle"] + ((int)row["DrngVersionId"] > 0 ? ", revision " + row["DrngVersionId"] : "");
        }

        private void GridLines()
        {
            // Without a sheet tab the method returns before the dialog is shown.
            if (!(Proj.ProjUI.DocsContainer.SelectedTab is DocsContainerT.DocPage))
                return;
            using (var frm = new GridDimensionsFrm(Proj.OperationId))
                if (frm.ShowDialog(this) == DialogResult.OK)
                    EditSheet((ops, page, doc) =>
                    {
                        // The grid covers the bounding box of the sheet's main drawing with the
                        // dialog's X and Y steps; the next line writes the document back under the
                        // tab's sheet id.
                        new GridSpec { m_XStep = frm.XDirLength, m_YStep = frm.YDirLength, m_Doc = doc, m_Region = doc.MainDrawing().BoundingBox }.BuildTheGrid(Proj);
                        Proj.ProjectDrawingsManagement.DocToDB(new Guid(page.Name), doc);
                    });
        }

        /// <summary>Compares the open sheet with a file (a PDF's page) and shows the result on it; the result is not stored.</summary>
        private void CompareWithFile()
        {
            var page = Proj.ProjUI.DocsContainer.SelectedTab as DocsContainerT.DocPage;
            // With no sheet tab, file stays empty, so the steps below end at Cancel without asking
            // for a file.
            string file = page == null ? "" : exnLib.exnLibExt.GetDocName("", true, this);
            // Only a PDF asks for a page; any other file uses page 1, and a page of 0 from the
            // picker counts as a cancel.
            int pageNo = exnLib.exnLibExt.FileIsPDF(file) ? SelectPDFPageFrm.GetPDFPage(file) : 1;
            // Yes sets CompareImages, No compares with it off, and Cancel, an empty file or page 0
            // stops the comparison.
            DialogResult images = file == "" || pageNo == 0 ? DialogResult.Cancel
                : MessageBox.Show(this, "Compare as images?", "Compare with file", MessageBoxButtons.YesNoCancel);
            if (images == DialogResult.Cancel)
                return;
            var props = (IDrawingProperties)Proj.MdtrExec(ProjMdtrActions.GetDrawingProperties, page.DrawingGID.ToString());
            var prms = new DrawingsComparisonParams(props, page.Document) { DrawingPath = file, PageNo = pageNo, CompareImages = images == DialogResult.Yes,
                VectorComparisonSensitivity = 6, ImageComparisonSensitivity = 10, ImageFixedHeight = 600 };
            // The overlay is hosted on the tab's first control; the sheet is redrawn only when the
            // mediator returns true.
            if ((bool)Proj.MdtrExec(ProjMdtrActions.SetOverlay, new bririzoMediatorLib.SetOverlayPrms { sheetDoc = page.Document, hostForm = page.Controls[0],
                docGID = page.DrawingGID, parameters = prms, drawingsCompareForm = new bririzoMediatorLib.DrawingsCompareFormT() }))
                page.Document.Redraw(true);
        }

        private void OnNotification(object msg)
        {
            var viewMsg = msg as ProjectViewNotificationMessage;
            // Cases are tried in order: DocumentOpen opens the sheet whose id is Data as text;
            // SheetRefresh reaches the spec through a SheetNotificationMessage nested in SheetSpec
            // and only redraws its document; any other sheet message reloads matching tabs from
            // the database; messages of other types are ignored.
            if (viewMsg != null && viewMsg.Code == ProjectViewNotificationCode.DocumentOpen)
                OpenSheet(viewMsg.Data.ToString());
            // a refreshed sheet is the open tab's own document, stored as shown: it is redrawn and keeps its undo entries
            else if (msg is SheetNotificationMessage refresh && refresh.Code == DrawingNotificationCode.SheetRefresh)
                ((refresh.SheetSpec as SheetNotificationMessage)?.SheetSpec as SheetSpecNtfMsg)?.SheetDoc.Redraw(true);
            else if (msg is SheetNotificationMessage sheetMsg)
                ReloadSheets(sheetMsg.SheetSpec as SheetSpecNtfMsg);
        }

        /// <summary>Shows the open sheets a message names (all of them when it names none) as stored.</summary>
        private void ReloadSheets(SheetSpecNtfMsg spec)
        {
            // A tab matches on its name, which is the sheet id, or on its drawing id, so a message
            // naming a drawing reloads every open sheet of that drawing.
            foreach (DocsContainerT.DocPage page in Proj.ProjUI.DocsContainer.TabPages)
                if (spec == null || page.Name == spec.SheetId.ToString() || page.DrawingGID == spec.DrawingId)
                    page.Document = Proj.ProjectDrawingsManagement.SheetFromDB(null, page.Name, false, false);
        }

        private void OpenSheet(string sheetId)
        {
            // A new row is loaded and a DocPage built only when FormIsOpen finds no tab for the
            // id.
            var page = Proj.ProjUI.DocsContainer.FormIsOpen(sheetId) as TabPage;
            if (page == null)
            {
                // The row gives the sheet's drawing id and title, and SheetFromDB gives the
                // document shown in the tab.
                DataRow row = Proj.Services.ProjectsHostServices.LoadDrawing(new Guid(sheetId), "FieldsSpecId=1").Rows[0];
                page = new DocsContainerT.DocPage(sheetId, (Guid)row["DRNGDrawingGID"], row["DRNGTitle"].ToString(),
                    Proj.ProjectDrawingsManagement.SheetFromDB(null, sheetId, false, false));
                Proj.ProjUI.DocsContainer.TabPages.Add(page);
            }
            // Both paths end by selecting the tab, so opening a sheet twice just brings its tab
            // forward.
            Proj.ProjUI.DocsContainer.SelectedTab = page;
        }

        /// <summary>
        /// Runs an edit of the open sheet through the sheets operations while its tab holds the sheet's lock: a sheet another
        /// user holds (or no longer stored) is refused with its message; the edited sheet's tab is refreshed.
        /// </summary>
        private void EditSheet(Action<SheetsOperations, DocsContainerT.DocPage, vdDocument> edit)
        {
            // run once the menu has closed, so that the first pick's click reaches the sheet; errors go to the program's handler
            var page = Proj.ProjUI.DocsContainer.SelectedTab as DocsContainerT.DocPage;
            // The tab is captured now, so the edit acts on the sheet selected at the click even if
            // another tab is selected before the deferred call runs.
            if (page != null)
                BeginInvoke((Action)(() =>
                {
                    try { EditSheet(page, edit); }
                    catch (Exception e) { Application.OnThreadException(e); }
                }));
        }

        private void EditSheet(DocsContainerT.DocPage page, Action<SheetsOperations, DocsContainerT.DocPage, vdDocument> edit)
        {
            // The tab's name is the sheet id; a name that is not a GUID throws here, before any
            // lock is taken.
            Guid id = new Guid(page.Name);
            var ops = new SheetsOperations(Proj);
            // The lock is taken outside the try, so an exception from it skips the unlocks; once
            // inside, the finally releases SheetsOperations' locks and then this one, also when
            // the edit throws.
            Proj.Services.LockSheet(Proj.ProjGID, page.DrawingGID, id, true);
            try
            {
                ops.LoadSheets(new List<Guid> { id });
                SheetOperationRes res = ops.GetEditableSheet(id);
                if (res.SheetOpRes != SheetOpRes.sorOK)
                    ilLIB.MessageException(res.GetSheetOpResMsg());
                // The edit receives the document from the operations' result rather than
                // page.Document, and RefreshSheets runs only when it returns normally.
                edit(ops, page, res.Document);
                ops.RefreshSheets();
            }
            finally
            {
                ops.UnlockSheets();
                Proj.Services.UnLockSheet(Proj.ProjGID, page.DrawingGID, id);
            }
        }

        /// <summary>
        /// Edits the selected figures of the open sheet (its main drawing aside): the undo entry keeps their layers as they
        /// were, then the sheet is stored and the entry goes on the tab's undo list.
        /// </summary>
        private void EditFigures(Func<DrngActionParams, DrngAction> newAction, Func<vdDocument, vdSelection, bool> edit)
        {
            EditSheet((ops, page, doc) =>
            {
                var sel = new vdSelection();
                sel.SetUnRegisterDocument(doc);
                // The main drawing is left out of the selection, so these edits never erase, move,
                // copy, mirror or rotate it.
                foreach (vdFigure f in doc.GetGripsCollection(false))
                    if (f != doc.MainDrawing())
                        sel.AddItem(f);
                // Distinct layers of the selected figures, e.g. two figures on L1 and one on L2
                // give [L1, L2]; with no figures nothing is recorded or edited.
                List<vdLayer> layers = sel.Cast<vdFigure>().Select(f => f.Layer).Distinct().ToList();
                if (layers.Count == 0)
                    return;
                DrngAction action = newAction(new DrngActionParams { Proj = Proj, DocId = new Guid(page.Name), Layers = layers });
                // The layers are stored by name before edit runs, so the undo entry holds their
                // state before the change.
                action.StoreActionInfo(layers.Select(l => l.Name).ToList(), true);
                // A false result from the edit leaves the sheet unsaved and the action off the
                // undo list.
                if (!edit(doc, sel))
                    return;
                // All sheets of the tab's drawing are loaded, PrepareSheets is given only this
                // sheet's id, SaveDoc stores them, and the action goes on the undo list only after
                // that.
                DataTable sheets = Proj.Services.ProjectsHostServices.LoadSheetsOfDrawing(page.DrawingGID);
                ops.PrepareSheets(sheets, new List<Guid> { new Guid(page.Name) });
                Proj.ProjectDrawingsManagement.SaveDoc(sheets);
                page.UndoList.Add(action);
            });
        }

        /// <summary>Takes back the last edit on the tab's undo list.</summary>
        private static void UndoLast(DocsContainerT.DocPage page)
        {
            // An empty list does nothing; otherwise the newest entry is undone and then removed,
            // so repeated Undo walks back from the last edit to the first.
            if (page.UndoList.Count == 0)
                return;
            var action = (IAction)page.UndoList[page.UndoList.Count - 1];
            action.Undo(null);
            page.UndoList.Remove(action);
        }
    }
}
