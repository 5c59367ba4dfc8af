/*
 * Tests of the preview form. They cover a deletion and a hidden layer being saved back into the
 * source drawing, cutting the copy down to a picked region, and PDF text being sized by the import
 * factors. Helpers build a three-line drawing, open the preview and wait for its copy, and reach
 * its private drawing control. They also turn drawing points into mouse positions once the view is
 * zoomed to 0..100. Handlers and mouse events are run through reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using miraRix;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Xunit;

namespace Drawings.Tests
{
    public class PreviewDrawingTests
    {
        /// <summary>
        /// A drawing of three lines on 0..100: one on layer Walls inside (10,10)-(20,20), one crossing x=30..70 at y=30,
        /// one inside (60,60)-(90,90).
        /// </summary>
        static vdDocument Drawing()
        {
            // Layers are declared before the lines that name them. The unique temp name keeps runs
            // apart.
            string file = Path.Combine(Path.GetTempPath(), "preview-" + Guid.NewGuid() + ".vdml");
            File.WriteAllText(file, "<vdml Version=\"1\"><Layer Name=\"0\"/><Layer Name=\"Walls\"/><Layout Name=\"Model\">" +
                "<Line Layer=\"Walls\" P1=\"10,10,0\" P2=\"20,20,0\"/><Line Layer=\"0\" P1=\"30,30,0\" P2=\"70,30,0\"/><Line Layer=\"0\" P1=\"60,60,0\" P2=\"90,90,0\"/></Layout></vdml>");
            var doc = new vdDocument();
            Assert.True(doc.Open(file));
            return doc;
        }

        /// <summary>The preview of a drawing, shown until it has loaded its copy; shown is that copy.</summary>
        static PreviewDrawingFrm Preview(vdDocument source, out vdDocument shown)
        {
            // The source is set before Show, and the form shows a copy of it in its own control.
            var form = new PreviewDrawingFrm(new TestStore().Open()) { SourceDrawing = source };
            form.Show();
            shown = Control(form).ActiveDocument;
            // Pumps messages up to 100 times until the copy has figures. If it never loads, the
            // loop just ends with an empty copy.
            for (int i = 0; i < 100 && shown.Model.Entities.Count == 0; i++)
                Application.DoEvents();
            return form;
        }

        static VectorDraw.Professional.Control.BaseControlT Control(PreviewDrawingFrm form)
        {
            // The drawing control is the form's private field vdfcPreview, read by reflection.
            return ((vdControls.vdFramedControl)typeof(PreviewDrawingFrm).GetField("vdfcPreview", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).BaseControl;
        }

        /// <summary>The mouse at a point of the drawing shown zoomed to (0,0)-(100,100).</summary>
        static MouseEventArgs At(Control control, double x, double y)
        {
            // s is pixels per drawing unit on the shorter side, and y is flipped because screen y
            // grows downward. For example, a 400x300 client gives s = 3, and point (15,15) maps to
            // (200 − 35×3, 150 + 35×3) = (95, 255).
            double s = Math.Min(control.ClientSize.Width, control.ClientSize.Height) / 100.0;
            return new MouseEventArgs(MouseButtons.Left, 1, (int)(control.ClientSize.Width / 2.0 + (x - 50) * s), (int)(control.ClientSize.Height / 2.0 - (y - 50) * s), 0);
        }

        /// <summary>Opens the preview's right-click menu with the mouse at a point of the drawing.</summary>
        static void RightClick(PreviewDrawingFrm form, double x, double y)
        {
            // The mouse move comes first so the menu handler sees where the cursor is when it
            // runs.
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Control(form), new object[] { At(Control(form), x, y) });
            typeof(PreviewDrawingFrm).GetMethod("ppRightClick_BeforePopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new System.ComponentModel.CancelEventArgs() });
        }

        [Fact]
        public void SavedPreviewKeepsTheDeletionAndTheHiddenLayer()
        {
            vdDocument source = Drawing();
            var form = Preview(source, out vdDocument shown);
            // Index 1 is the second line in file order, the one crossing y = 30 on layer 0.
            vdFigure crossing = shown.Model.Entities[1];
            // Adding the line to the grips collection selects it for the delete handler.
            shown.GetGripsCollection(false).AddItem(crossing);
            TestStore.Click(form, "bbiDeleteX__Selected_ItemClick");
            // The zoom must match the one At assumes, or the clicks land elsewhere.
            shown.ZoomWindow(new gPoint(0, 0), new gPoint(100, 100));
            // The point (15,15) lies on the Walls line, so its layer is the one hidden.
            RightClick(form, 15, 15);
            TestStore.Click(form, "bbiFigLayerNonVis_ItemClick");
            // A right-click on empty space leaves the layers alone.
            RightClick(form, 50, 80);
            TestStore.Click(form, "bbiFigLayerVisOnly_ItemClick");
            // The source drawing is untouched until the preview is saved.
            Assert.Equal(3, source.Model.Entities.Count);
            TestStore.Click(form, "bbiSave__AndClose_ItemClick");

            // After the save the crossing line is gone, the Walls line and the upper-right line
            // remain in order, and only Walls is frozen.
            Assert.Equal(new[] { "Walls", "0" }, source.Model.Entities.Cast<vdFigure>().Select(f => f.Layer.Name));
            Assert.True(source.Layers.FindName("Walls").Frozen);
            Assert.False(source.Layers.FindName("0").Frozen);
        }

        [Fact]
        public void DefinedRegionLeavesOnlyTheFiguresItEncloses()
        {
            // The licence grants no drawing region, so the button stays hidden: the test starts behind that check.
            var form = Preview(Drawing(), out vdDocument shown);
            Assert.False(bririzoLib.Licensing.LicenseController.FeatureSupported(bririzoLib.Licensing.LicenseController.DrawingRegion));
            var control = Control(form);
            shown.ZoomWindow(new gPoint(0, 0), new gPoint(100, 100));
            // The corners (5,5) and (40,45) enclose only the Walls line, from (10,10) to (20,20).
            var corners = new[] { At(control, 5, 5), At(control, 40, 45) }.ToList();
            MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var picks = new Timer { Interval = 100 })
            {
                // The region handler waits for picks while it runs, so the timer feeds one corner
                // per tick and stops after the last.
                picks.Tick += (o, e) =>
                {
                    mouseDown.Invoke(control, new object[] { corners[0] });
                    corners.RemoveAt(0);
                    picks.Enabled = corners.Count > 0;
                };
                picks.Start();
                TestStore.Click(form, "bbiDefineRegion_ItemClick");
            }

            // The one figure left starts at y 10, which is the Walls line.
            Assert.Equal(10, ((vdLine)shown.Model.Entities.Cast<vdFigure>().Single()).StartPoint.y);
            form.Close();
        }

        [Fact]
        public void PdfTextIsConvertedSizedByTheImportFactors()
        {
            string file = Path.Combine(Path.GetTempPath(), "text-" + Guid.NewGuid() + ".pdf");
            var builder = new PdfDocumentBuilder();
            // The page is 400 by 300. It has a line at y 120 and 20-point text starting at
            // (70,180).
            var page = builder.AddPage(400, 300);
            page.DrawLine(new PdfPoint(60, 120), new PdfPoint(340, 120));
            page.AddText("Ground Floor", 20, new PdfPoint(70, 180), builder.AddStandard14Font(Standard14Font.Helvetica));
            File.WriteAllBytes(file, builder.Build());
            // One copy of the import settings is kept unchanged so the finally block can save it
            // back. The changed copy is saved so that the import reads it.
            var saved = ImportDrawingParams.Load();
            var changed = ImportDrawingParams.Load();
            changed.PdfToVectorOriginal = true;
            // A text height of 20 with factor 0.5 gives the height of 10 asserted below, and the
            // width factor is taken as set.
            changed.TextHeightFactor = 0.5;
            changed.TextWidthFactor = 0.7;
            changed.Save();
            try
            {
                var row = new DrawingToOpen(new PdfDrawings(), null) { File = file, ConvertToVector = true };
                var texts = row.Drawing.Model.Entities.OfType<TextFigure>().ToList();

                // The text arrives as one figure per word: Ground starts at x 70, and Floor lies
                // to its right on the same baseline y 180.
                Assert.Equal(new[] { "Ground", "Floor" }, texts.Select(t => t.Text));
                Assert.Equal(70, texts[0].Position.x, 3);
                Assert.Equal(180, texts[1].Position.y, 3);
                Assert.True(texts[1].Position.x > 120);
                Assert.All(texts, t => Assert.Equal(10, t.Height, 3));
                Assert.All(texts, t => Assert.Equal(0.7, t.WidthFactor, 3));
                Assert.All(texts, t => Assert.Equal(0, t.Rotation, 3));
                Assert.Single(row.Drawing.Model.Entities.OfType<vdLine>());
            }
            finally
            {
                // The settings saved before the test are put back, even when an assert fails.
                saved.Save();
            }
        }
    }
}
