/*
 * Tests of the drawings tree. They cover folders surviving a save and reload, the selection dialog
 * refusing a folder, and a folder with a drawing resisting deletion. They also cover another
 * user's lock making the tree read-only, catalogue saves that skip excluded fields, and a replaced
 * drawing surviving a tree save. Forms are driven by showing them, focusing a node with Focus and
 * running private handlers through TestStore.Click. Dialogs that appear meanwhile are closed by
 * timers.
 */
using System;
using System.Data;
using System.Linq;
using bririzoLib;
using HostServices;
using ILVSLib;
using miraRix;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace Drawings.Tests
{
    public class DrawingsTreeTests
    {
        /// <summary>
        /// The form has to be shown before its tree list is searched. The tree list is found by
        /// name among all nested controls and the node by its key id. The assert stops a later
        /// click from acting on no focused node.
        /// </summary>
        static void Focus(DrawingsTreeFrm form, Guid nodeId)
        {
            form.Show();
            var tl = (DevExpress.XtraTreeList.TreeList)form.Controls.Find("tlDrawings", true)[0];
            tl.FocusedNode = tl.FindNodeByKeyID(nodeId);
            Assert.NotNull(tl.FocusedNode);
        }

        [Fact]
        public void TreeIsSavedAndReadBackAfterANewStart()
        {
            var store = new TestStore();
            var proj = store.Open();
            var tree = new DrawingsTree(proj, DrawingsTreeMode.All);
            // A folder whose parent is the project id sits at the root of the tree.
            var plans = tree.AddNode(DrawingTreeNodeType.Folder, proj.ProjGID);
            plans.Descr = "Plans";
            var sections = tree.AddNode(DrawingTreeNodeType.Folder, plans.Id);
            sections.Descr = "Sections";
            // A third folder is added and deleted before the save, so the count of 2 on reload
            // shows that deleted nodes are not stored.
            tree.DeleteNode(tree.AddNode(DrawingTreeNodeType.Folder, plans.Id));
            tree.Save();

            // A second Open on the same store file builds a new project, as a new start of the
            // program would.
            var reread = new DrawingsTree(store.Open(), DrawingsTreeMode.All).BindingNodes;
            Assert.Equal(2, reread.Count);
            Assert.Equal(plans.Id, reread.Single(n => n.Descr == "Sections").ParentId);
            Assert.Equal(DrawingTreeNodeType.Folder, reread.Single(n => n.Descr == "Plans").Type);
        }

        [Fact]
        public void SelectionModeRefusesAFolder()
        {
            var proj = new TestStore().Open();
            var tree = new DrawingsTree(proj, DrawingsTreeMode.All);
            var folder = tree.AddNode(DrawingTreeNodeType.Folder, proj.ProjGID);
            folder.Descr = "Plans";
            tree.Save();
            var action = new EditDrawingsTreeAction(proj.OperationId, proj, DrawingsTreeMode.SelectDrawing);
            using (var form = new DrawingsTreeFrm(action, DrawingsTreeMode.SelectDrawing))
            {
                Focus(form, folder.Id);
                // One message is shown and closed. The dialog result stays None, so the form stays
                // open, and no drawing id is chosen.
                Assert.Equal(1, TestStore.AnswerDialogs(() => TestStore.Click(form, "btnOk_Click")));
                Assert.Equal(System.Windows.Forms.DialogResult.None, form.DialogResult);
                Assert.Equal(Guid.Empty, action.DrawingId);
            }
        }

        [Fact]
        public void AFolderHoldingADrawingIsNotDeleted()
        {
            var proj = new TestStore().Open();
            var tree = new DrawingsTree(proj, DrawingsTreeMode.All);
            var folder = tree.AddNode(DrawingTreeNodeType.Folder, proj.ProjGID);
            folder.Descr = "Plans";
            tree.Save();
            // The drawing is added under the folder only after the tree has been saved, so the
            // folder exists in the store.
            proj.ProjectDrawingsManagement.AddDrawing(folder.Id, "Plan 1", "plan1.vdml", exnLib.DrawingType.DWG, true, 0, new vdDocument(), null);

            var action = new EditDrawingsTreeAction(proj.OperationId, proj, DrawingsTreeMode.All);
            using (var form = new DrawingsTreeFrm(action, DrawingsTreeMode.All))
            {
                Focus(form, folder.Id);
                // The delete handler throws, and a freshly loaded tree still holds the folder.
                Assert.Throws<ApplicationException>(() => TestStore.Click(form, "bbiDeleteX_ItemClick"));
            }
            Assert.Contains(new DrawingsTree(proj, DrawingsTreeMode.All).BindingNodes, n => n.Id == folder.Id);
        }

        [Fact]
        public void AnotherUsersLockMakesTheTreeReadOnly()
        {
            var store = new TestStore();
            var alice = store.Open("alice");
            Assert.True(new DrawingsTree(alice, DrawingsTreeMode.All).DataLocked);

            var bob = store.Open("bob");
            var bobsTree = new DrawingsTree(bob, DrawingsTreeMode.All);
            // Bob's tree does not get the lock and names alice as the user editing it.
            Assert.False(bobsTree.DataLocked);
            Assert.Equal("alice", bobsTree.UserEditingData);
            using (var form = new DrawingsTreeFrm(new EditDrawingsTreeAction(bob.OperationId, bob, DrawingsTreeMode.All), DrawingsTreeMode.All))
                Assert.True(form.FrmIsReadOnly);

            // Once alice releases her locks, a new tree for bob takes the lock.
            alice.Services.ReleaseLocks(alice.OperationId);
            Assert.True(new DrawingsTree(bob, DrawingsTreeMode.All).DataLocked);
        }

        [Fact]
        public void SavingTheCatalogueKeepsExcludedFields()
        {
            var proj = new TestStore().Open();
            string id = proj.ProjectDrawingsManagement.AddDrawing(proj.ProjGID, "Plan 1", "plan1.vdml", exnLib.DrawingType.DWG, true, 0, new vdDocument(), null);
            // The catalogue table is loaded for editing with the project id as its only key value.
            DataSet ds = proj.Services.LoadData(proj.OperationId, null, new[] { DataItem.ProjectDrawingStrCatalogTbl },
                new[] { proj.ProjGID.ToString() }, new object[] { }, ObjectUseMode.Edit, null);
            DataRow row = ds.Tables[0].Rows[0];
            row[Names.DrawingsColumnNames.DRNG_TITLE] = "Plan 2";
            row[Names.DrawingsColumnNames.DRNG_ORIGINAL_PATH] = "elsewhere.vdml";
            // The excluded field names the original path column, so only the title change is
            // written.
            proj.Services.SaveData(proj.OperationId, ds, new object[] { new DrawingsSaveParams { ExcludeFields = Names.DrawingsColumnNames.DRNG_ORIGINAL_PATH } });

            DataRow stored = proj.Services.ProjectsHostServices.LoadDrawing(new Guid(id), "FieldsSpecId=1").Rows[0];
            Assert.Equal("Plan 2", stored[Names.DrawingsColumnNames.DRNG_TITLE]);
            Assert.Equal("plan1.vdml", stored[Names.DrawingsColumnNames.DRNG_ORIGINAL_PATH]);
        }
    
        [Fact]
        public void AReplacedDrawingStaysAfterTheTreeIsSavedAndItsSheetShowsIt()
        {
            var proj = new TestStore().Open();
            string drawing = TestStore.DrawingWithSheet(proj, TestStore.Vdml(), out Guid sheet);
            var tree = new DrawingsTree(proj, DrawingsTreeMode.All);

            // the properties dialog that Replace opens (and its message) are closed, the last one first
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms[System.Windows.Forms.Application.OpenForms.Count - 1]?.Close();
            timer.Start();
            // The replacing file holds the two base lines plus one more, so three figures are
            // expected. The timer is disposed afterwards so it closes no later forms.
            try { new DrawingReplace().Execute(proj, new Guid(drawing), TestStore.Vdml("<Line P1=\"0,5,0\" P2=\"10,5,0\"/>"), 1); }
            finally { timer.Dispose(); }
            // The tree is saved after the replace to show that saving it does not undo the
            // replacement.
            tree.Save();

            Assert.Equal(3, proj.ProjectDrawingsManagement.DocFromDB(new Guid(drawing)).Model.Entities.Count);
            // The sheet shows the drawing through its single external reference, which now carries
            // the three replaced figures.
            vdDocument shown = proj.ProjectDrawingsManagement.SheetFromDB(null, sheet.ToString(), false, false);
            Assert.Equal(3, shown.ExternalReferences.Single().Model.Entities.Count);
        }
    }
}
