/*
 * Drives the add-drawings dialog end to end on a new test project. Sample files are written to a
 * shared temp folder and listed in the dialog through its private AddItem method, then stored with
 * the dialog's progress action. The tests then check the drawings tree, the stored properties and
 * documents, and the messages left on rows that fail. Private members of the form are reached by
 * reflection, so renaming them breaks these tests at run time, not at build. One test instead
 * round-trips the persisted import settings and puts the old values back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using bririzoLib;
using HostServices;
using ILVSLib;
using miraRix;
using Xunit;

namespace Drawings.Tests
{
    public class AddDrawingsTests
    {
        /// <summary>
        /// Created once for the class. The helpers overwrite files that have the same name, which
        /// does no harm because each helper always writes the same content for a given name.
        /// </summary>
        static readonly string Samples = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "drawings-samples")).FullName;

        static string Png(string name)
        {
            string file = Path.Combine(Samples, name + ".png");
            // The picture is left blank; the tests only use the file as an image to import.
            using (var bmp = new Bitmap(60, 40))
                bmp.Save(file);
            return file;
        }

        static string Vdml(string name)
        {
            string file = Path.Combine(Samples, name + ".vdml");
            // Two layers and a model layout with two lines, one on Walls and one with no Layer
            // attribute; DrawingsAreStoredWithTheirProperties expects both lines back as the two
            // model entities.
            File.WriteAllText(file, "<vdml Version=\"1\"><Layer Name=\"0\"/><Layer Name=\"Walls\"/><Layout Name=\"Model\">" +
                "<Line Layer=\"Walls\" P1=\"0,0,0\" P2=\"10,0,0\"/><Line P1=\"0,0,0\" P2=\"0,5,0\"/></Layout></vdml>");
            return file;
        }

        /// <summary>
        /// The add-drawings dialog of a new project's folder, with the files listed as the picker lists them.
        /// </summary>
        static AddDrawingExFrm Dialog(out ProjectDomain proj, out Guid folder, params string[] files)
        {
            proj = new TestStore().Open();
            var tree = new DrawingsTree(proj, DrawingsTreeMode.All);
            // The folder is added under the project root and the tree is saved before the dialog
            // is built with that folder's id.
            folder = tree.AddNode(DrawingTreeNodeType.Folder, proj.ProjGID).Id;
            tree.Save();
            var form = new AddDrawingExFrm(proj, DrawingOperationMode.Drawings, folder);
            // The form is shown inside AnswerDialogs, and messages are pumped 20 times with 50 ms
            // pauses, about one second, before any row is added.
            TestStore.AnswerDialogs(() =>
            {
                form.Show();
                for (int i = 0; i < 20; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
            });
            foreach (string file in files)
                Call(form, "AddItem", file, 0, 0, "");
            return form;
        }

        static void Call(object o, string method, params object[] args)
        {
            // Looks the method up by name among non-public instance methods only; any exception
            // the method throws reaches the test wrapped in TargetInvocationException.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static void Store(AddDrawingExFrm form)
        {
            object data = null;
            // ShowProgress runs cbStoreDrawings under the wait form; 1 is expected even when some
            // rows fail, as ARowThatFailsKeepsItsMessage shows.
            Assert.Equal(1, ilWaitFrm.ShowProgress(form.cbStoreDrawings, ref data));
        }

        [Fact]
        public void DrawingsAreStoredWithTheirProperties()
        {
            var form = Dialog(out var proj, out var folder, Png("plan1"), Png("plan2"), Vdml("house"));
            // Row 0 is plan1, the first file added.
            form.m_Drawings[0].Scale = "1:50";
            Store(form);

            // Stored rows leave the list, so an empty list means all three were stored.
            Assert.Empty(form.m_Drawings);
            var nodes = new DrawingsTree(proj, DrawingsTreeMode.All).BindingNodes.Where(n => n.ParentId == folder).ToList();
            // Node titles are the file names without extension; sorting makes the check
            // independent of the order in which rows are stored.
            Assert.Equal(new[] { "house", "plan1", "plan2" }, nodes.Select(n => n.Descr).OrderBy(s => s));
            var props = DrawingProperties.Load(proj, nodes.Single(n => n.Descr == "plan1").Id.ToString());
            // The scale entered as 1:50 is stored with a GLBSCALE= prefix, together with metric
            // units in metres.
            Assert.Equal("GLBSCALE=1:50", props.ScaleSpec);
            Assert.Equal((int)UnitSystems.Metric, props.UnitsType);
            Assert.Equal("m", props.Unit);
            var house = proj.ProjectDrawingsManagement.DocFromDB(nodes.Single(n => n.Descr == "house").Id);
            Assert.Equal(2, house.Model.Entities.Count);
        }

        [Fact]
        public void ARowThatFailsKeepsItsMessage()
        {
            string dwg = Path.Combine(Samples, "broken.dwg");
            File.WriteAllText(dwg, "not a drawing");
            var form = Dialog(out var proj, out var folder, dwg, Png("a"), Png("b"));
            // A slash in the title is expected to be rejected with the IllegalCharsInDrawingTitle
            // message.
            form.m_Drawings[1].Name = "a/b";
            Store(form);

            // Rows 0 (a text file named .dwg) and 1 (titled a/b) fail and stay in the list, while
            // b is stored, which gives exactly one node in the folder.
            Assert.Equal(2, form.m_Drawings.Count);
            Assert.Contains("dwg", form.m_Drawings[0].Message, StringComparison.OrdinalIgnoreCase);
            Assert.StartsWith(ILStandardLIB.ilStandardLIB.RsrcMngr.GetStrRsrc("IllegalCharsInDrawingTitle"), form.m_Drawings[1].Message);
            Assert.Single(new DrawingsTree(proj, DrawingsTreeMode.All).BindingNodes, n => n.ParentId == folder);
        }

        [Fact]
        public void FillDownSetsTheScaleOnlyOnDrawingsOfTheSameType()
        {
            var form = Dialog(out _, out _, Png("c"), Vdml("d"), Png("e"));
            form.m_Drawings[0].Scale = "1:20";
            // The grid view is a private field; FillDown acts on the focused row and column, which
            // here are row 0 and the Scale column.
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)form.GetType().GetField("xgvDrawings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            view.FocusedRowHandle = 0;
            view.FocusedColumn = view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.FieldName == "Scale");
            Call(form, "FillDown");

            // Row 1 is the vdml file, so it keeps no scale (null or empty both pass); row 2 is a
            // PNG like row 0 and gets 1:20.
            Assert.Equal("", form.m_Drawings[1].Scale ?? "");
            Assert.Equal("1:20", form.m_Drawings[2].Scale);
        }

        [Fact]
        public void ImportSettingsAreSavedAndLoadedBack()
        {
            // ImportDrawingParams.Load takes no project, and a later Load reads back what is saved
            // here, so the finally block restores the first values.
            var saved = ImportDrawingParams.Load();
            int dpi = saved.Dpi;
            try
            {
                saved.Dpi = dpi + 17;
                saved.IgnorePoints = !saved.IgnorePoints;
                saved.Save();
                var loaded = ImportDrawingParams.Load();
                Assert.Equal(dpi + 17, loaded.Dpi);
                Assert.Equal(saved.IgnorePoints, loaded.IgnorePoints);
            }
            finally
            {
                saved.Dpi = dpi;
                // Toggling a second time gives IgnorePoints its first value again.
                saved.IgnorePoints = !saved.IgnorePoints;
                saved.Save();
            }
        }
    }
}
