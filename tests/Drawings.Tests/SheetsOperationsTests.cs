/*
 * Tests of sheet editing across users: locks, which open document an edit works on, undo of a
 * moved figure, and saving a new row of the sheets table. SheetWithNote stores a sheet with a
 * Notes line, and OpenTab puts that sheet into a tab as the main window does. SheetsOperations is
 * used in order: LoadSheets, then GetEditableSheet, then after the edit PrepareSheets, SaveDoc,
 * RefreshSheets and UnlockSheets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using bririzoLib;
using bririzoMediatorLib;
using ILVSLib;
using miraRix;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Xunit;

namespace Drawings.Tests
{
    public class SheetsOperationsTests
    {
        static vdLine NoteLine(vdDocument sheetDoc)
        {
            // Single throws unless the sheet has exactly one line on layer Notes.
            return sheetDoc.Model.Entities.OfType<vdLine>().Single(l => l.Layer.Name == "Notes");
        }

        /// <summary>A drawing whose sheet holds a line on layer Notes from (0,0) to (4,0); returns the drawing's id.</summary>
        static Guid SheetWithNote(ProjectDomain proj, out Guid sheet)
        {
            Guid drawing = new Guid(TestStore.DrawingWithSheet(proj, TestStore.Vdml(), out sheet));
            vdDocument doc = proj.ProjectDrawingsManagement.SheetFromDB(null, sheet.ToString(), false, false);
            // The layer is added to the sheet and assigned to the line. DocToDB then stores the
            // sheet, so later loads see the line.
            doc.Model.Entities.AddItem(new vdLine(doc, new gPoint(0, 0, 0), new gPoint(4, 0, 0)) { Layer = doc.Layers.Add("Notes") });
            proj.ProjectDrawingsManagement.DocToDB(sheet, doc);
            return drawing;
        }

        /// <summary>The project with the sheet open in a tab, as the main window opens it.</summary>
        static DocsContainerT.DocPage OpenTab(ProjectDomain proj, Guid drawing, Guid sheet)
        {
            // A new container replaces any earlier one, so the project then has only this tab.
            proj.ProjUI.DocsContainer = new DocsContainerT();
            var page = new DocsContainerT.DocPage(sheet.ToString(), drawing, "sheet", proj.ProjectDrawingsManagement.SheetFromDB(null, sheet.ToString(), false, false));
            proj.ProjUI.DocsContainer.TabPages.Add(page);
            return page;
        }

        [Fact]
        public void AnEditedSheetIsStoredAndUndoneAndRefusedToAnotherUserMeanwhile()
        {
            var store = new TestStore();
            var proj = store.Open("alice");
            Guid drawing = SheetWithNote(proj, out Guid sheet);
            DocsContainerT.DocPage page = OpenTab(proj, drawing, sheet);
            var bob = store.Open("bob");
            OpenTab(bob, drawing, sheet);

            var sheets = new List<Guid> { sheet };
            var ops = new SheetsOperations(proj);
            // Alice locks the sheet before loading it, which is why bob's request below is
            // refused.
            proj.Services.LockSheet(proj.ProjGID, drawing, sheet, true);
            ops.LoadSheets(sheets);
            vdDocument doc = ops.GetEditableSheet(sheet).Document;
            // The editable sheet is the document already open in alice's tab, not a fresh load.
            Assert.Same(page.Document, doc);
            var bobs = new SheetsOperations(bob);
            bobs.LoadSheets(sheets);
            SheetOperationRes refused = bobs.GetEditableSheet(sheet);
            // Bob is refused with a locked result whose message ends with the name of the lock
            // holder.
            Assert.Equal(SheetOpRes.sorSheetLocked, refused.SheetOpRes);
            Assert.EndsWith("(alice)", refused.GetSheetOpResMsg());

            var action = new DrngMoveFiguresAction(new DrngActionParams { Proj = proj, DocId = sheet, Layers = new List<vdLayer> { doc.Layers.FindName("Notes") } });
            // The action records the Notes figures before they move, so Undo can put them back.
            action.StoreActionInfo(new List<string> { "Notes" }, true);
            var m = new Matrix();
            // Moving by 5 in X takes the line's start from (0,0) to (5,0).
            m.TranslateMatrix(5, 0, 0);
            NoteLine(doc).Transformby(m);
            DataTable rows = proj.Services.ProjectsHostServices.LoadSheetsOfDrawing(drawing);
            // PrepareSheets fills the loaded rows from the edited sheets, and SaveDoc then writes
            // them.
            ops.PrepareSheets(rows, sheets);
            proj.ProjectDrawingsManagement.SaveDoc(rows);
            ops.RefreshSheets();
            ops.UnlockSheets();
            proj.Services.UnLockSheet(proj.ProjGID, drawing, sheet);

            Assert.Equal(5, NoteLine(proj.ProjectDrawingsManagement.SheetFromDB(null, sheet.ToString(), false, false)).StartPoint.x);
            // Saving the moved figure leaves the sheet's title as it was.
            Assert.Equal("sheet", proj.ProjectDrawingsManagement.LoadDoc(sheet).Rows[0]["DRNGTitle"]);
            // Undo returns the line to x 0 both in the store and in the open tab.
            action.Undo(null);
            Assert.Equal(0, NoteLine(proj.ProjectDrawingsManagement.SheetFromDB(null, sheet.ToString(), false, false)).StartPoint.x);
            Assert.Equal(0, NoteLine(page.Document).StartPoint.x);
        }

        [Fact]
        public void AnEditFromATabNoLongerShowingTheStoredSheetStartsFromTheStoredSheet()
        {
            var store = new TestStore();
            var alice = store.Open("alice");
            Guid drawing = SheetWithNote(alice, out Guid sheet);
            var bob = store.Open("bob");
            DocsContainerT.DocPage bobs = OpenTab(bob, drawing, sheet);
            // Bob's tab is opened before alice stores her move, and alice's tab after.
            DocsContainerT.DocPage alices = OpenTab(alice, drawing, sheet);
            var sheets = new List<Guid> { sheet };

            // alice's tab shows the sheet as stored: her move is made on it and stored
            vdDocument shown = alices.Document;
            var ops = new SheetsOperations(alice);
            ops.LoadSheets(sheets);
            Assert.Same(shown, ops.GetEditableSheet(sheet).Document);
            var m = new Matrix();
            m.TranslateMatrix(5, 0, 0);
            NoteLine(shown).Transformby(m);
            alice.ProjectDrawingsManagement.DocToDB(sheet, shown);

            // bob's tab, opened before, is given the stored sheet with his selection, and drops its undo entries
            bobs.Document.GetGripsCollection(false).AddItem(NoteLine(bobs.Document));
            bobs.UndoList.Add(new object());
            ops = new SheetsOperations(bob);
            ops.LoadSheets(sheets);
            // Bob gets his tab's own document reloaded to x 5. The selection moves to the new line
            // object and the undo list is cleared.
            vdDocument doc = ops.GetEditableSheet(sheet).Document;
            Assert.Same(bobs.Document, doc);
            Assert.Equal(5, NoteLine(doc).StartPoint.x);
            Assert.Same(NoteLine(doc), doc.GetGripsCollection(false).Cast<vdFigure>().Single());
            Assert.Empty(bobs.UndoList);

            // a comparison shown on alice's tab is not what an edit starts from
            var props = (IDrawingProperties)alice.MdtrExec(ProjMdtrActions.GetDrawingProperties, drawing.ToString());
            // After the overlay is set, the edit is given the tab's current document rather than
            // the one passed as sheetDoc.
            Assert.True((bool)alice.MdtrExec(ProjMdtrActions.SetOverlay, new SetOverlayPrms { sheetDoc = shown, docGID = drawing,
                parameters = new DrawingsComparisonParams(props, shown) { DrawingPath = TestStore.Vdml("<Line P1=\"0,6,0\" P2=\"10,6,0\"/>"), VectorComparisonSensitivity = 6 } }));
            ops = new SheetsOperations(alice);
            ops.LoadSheets(sheets);
            doc = ops.GetEditableSheet(sheet).Document;
            Assert.NotSame(shown, doc);
            Assert.Same(alices.Document, doc);
        }

        [Fact]
        public void ANewRowOfAHandedOutTableWritesOnlyWhatItsCallerSet()
        {
            var proj = new TestStore().Open();
            Guid drawing = new Guid(TestStore.DrawingWithSheet(proj, TestStore.Vdml(), out Guid sheet));
            DataTable sheets = proj.Services.ProjectsHostServices.LoadSheetsOfDrawing(drawing);
            // A new row of the handed-out table starts with every column null.
            DataRow row = sheets.NewRow();
            Assert.All(row.ItemArray, v => Assert.Equal(DBNull.Value, v));
            row["DRNGGID"] = sheet;
            row["DRNGTitle"] = "Plan A";
            sheets.Rows.Add(row);
            // AcceptChanges then SetModified makes the row count as changed rather than added, so
            // SaveDoc writes it as an update.
            row.AcceptChanges();
            row.SetModified();
            proj.ProjectDrawingsManagement.SaveDoc(sheets);

            DataRow stored = proj.ProjectDrawingsManagement.LoadDoc(sheet).Rows[0];
            Assert.Equal("Plan A", stored["DRNGTitle"]);
            // Only the id and title were set. The stored drawing and parent ids and the sheet
            // document are kept, not overwritten with nulls.
            Assert.Equal(drawing, stored["DRNGDrawingGID"]);
            Assert.Equal(drawing, stored["ObjParentGID"]);
            Assert.NotEqual(DBNull.Value, stored["DRNGDoc"]);
        }
    }
}
