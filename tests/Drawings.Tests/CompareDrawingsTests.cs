/*
 * Tests the drawing comparison that runs through the project mediator. A drawing with a sheet is
 * made from one file and compared with a changed file via SetOverlay. The result is read from the
 * sheet's single external reference, whose figures that are not drawn by layer carry the marking
 * colours. The tests cover the vector case, the image case, an origin offset and cancelling from
 * the wait form; PNG samples get unique temp names from a new Guid each.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using bririzoLib;
using bririzoMediatorLib;
using ILVSLib;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Xunit;

namespace Drawings.Tests
{
    public class CompareDrawingsTests
    {
        /// <summary>Compares the sheet of a new drawing from the file with the changed file through the mediator.</summary>
        static bool Compare(string file, string changed, DrawingsCompareFormT form, out vdDocument sheetDoc, double origin = 0, int imageHeight = 100)
        {
            var proj = new TestStore().Open();
            // DrawingWithSheet returns the drawing id as a string and the sheet id through sheet;
            // the sheet document is then loaded from the database by that id.
            string drawing = TestStore.DrawingWithSheet(proj, file, out Guid sheet);
            sheetDoc = proj.ProjectDrawingsManagement.SheetFromDB(null, sheet.ToString(), false, false);
            var props = (IDrawingProperties)proj.MdtrExec(ProjMdtrActions.GetDrawingProperties, drawing);
            // Both origin coordinates take the same value. Sensitivities are fixed at 6 for
            // vectors and 10 for images, and imageHeight is 100 unless a test passes another
            // value.
            var prms = new DrawingsComparisonParams(props, sheetDoc)
            {
                DrawingPath = changed, OriginX = origin, OriginY = origin,
                VectorComparisonSensitivity = 6, ImageComparisonSensitivity = 10, ImageFixedHeight = imageHeight
            };
            // The mediator result is cast to bool; the first tests expect true and the cancel test
            // expects false.
            return (bool)proj.MdtrExec(ProjMdtrActions.SetOverlay,
                new SetOverlayPrms { sheetDoc = sheetDoc, docGID = new Guid(drawing), parameters = prms, drawingsCompareForm = form });
        }

        /// <summary>The colours of the figures the sheet shows that are not drawn by layer.</summary>
        static Color[] Marks(vdDocument sheetDoc)
        {
            // Single throws unless the sheet has exactly one external reference, so this also
            // checks that the comparison attached exactly one.
            return sheetDoc.ExternalReferences.Single().Model.Entities.Cast<vdFigure>()
                .Where(f => f.PenColor.ColorFlag != vdColor.ColorType.ByLayer).Select(f => f.PenColor.SystemColor).ToArray();
        }

        static string Png(bool diagonal)
        {
            // The Guid keeps apart the files of separate calls, since one test writes both a plain
            // and a diagonal image.
            string file = Path.Combine(Path.GetTempPath(), "drawings-compare-" + Guid.NewGuid() + ".png");
            using (var bmp = new Bitmap(40, 40))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // A 3-pixel black line from corner to corner; without it the picture stays
                    // plain white.
                    if (diagonal)
                        g.DrawLine(new Pen(Color.Black, 3), 0, 0, 40, 40);
                }
                bmp.Save(file);
            }
            return file;
        }

        [Fact]
        public void TheSheetShowsTheChangedAndAddedFiguresAndPixels()
        {
            var form = new DrawingsCompareFormT();
            // The line at y 5 becomes one at y 6, and a new line from 0,0 to 10,5 is added.
            Assert.True(Compare(TestStore.Vdml("<Line P1=\"0,5,0\" P2=\"10,5,0\"/>"),
                TestStore.Vdml("<Line P1=\"0,6,0\" P2=\"10,6,0\"/><Line P1=\"0,0,0\" P2=\"10,5,0\"/>"), form, out var sheetDoc));

            // Exactly two marked figures are expected, one blue and one green. Sorting the ARGB
            // values makes the order of the figures irrelevant; Blue (0xFF0000FF, which is
            // -16776961 as an int) comes before Green (-16744448).
            Assert.Equal(new[] { Color.Blue.ToArgb(), Color.Green.ToArgb() }, Marks(sheetDoc).Select(c => c.ToArgb()).OrderBy(c => c));
            Assert.All(new[] { form.Original, form.Modified, form.Overlay }, Assert.NotNull);

            // With no form passed, the image case compares a blank 40 by 40 picture with one that
            // holds the diagonal.
            Assert.True(Compare(Png(false), Png(true), null, out sheetDoc));
            var image = (Bitmap)sheetDoc.ExternalReferences.Single().Model.Entities.Cast<vdFigure>().OfType<vdImage>().Single().ImageDefinition.Image.Image;
            // Reads every pixel row by row: index i maps to x = i % width and y = i / width, so i
            // = 45 in a 40-wide image is (5, 1).
            var pixels = Enumerable.Range(0, image.Width * image.Height).Select(i => image.GetPixel(i % image.Width, i / image.Width).ToArgb()).ToList();
            Assert.Contains(Color.Blue.ToArgb(), pixels);
            Assert.DoesNotContain(Color.Red.ToArgb(), pixels);
        }

        [Fact]
        public void TheFilesOriginIsMappedOntoTheDrawingsOrigin()
        {
            string shifted = TestStore.Vdml();
            // Moves the points 0,0, 10,0 and 0,5 by 5 in both x and y, which matches the origin of
            // 5 passed below, so no figure is expected to be marked.
            File.WriteAllText(shifted, File.ReadAllText(shifted).Replace("\"0,0,0\"", "\"5,5,0\"").Replace("\"10,0,0\"", "\"15,5,0\"").Replace("\"0,5,0\"", "\"5,10,0\""));
            Assert.True(Compare(TestStore.Vdml(), shifted, null, out var sheetDoc, 5));
            Assert.Empty(Marks(sheetDoc));
        }

        [Fact]
        public void CancelStopsTheComparisonAndLeavesTheSheet()
        {
            var form = new DrawingsCompareFormT();
            // A Windows Forms timer ticks only while messages are pumped, so the clicks land while
            // the comparison pumps messages; Cancel is clicked on every open ilWaitFrm.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) => Application.OpenForms.OfType<ilWaitFrm>().ToList().ForEach(f => ((Button)f.ButtonCancel).PerformClick());
            timer.Start();
            try
            {
                // Cancelling is expected to return false; the fixed image height is 2000 here
                // against 100 in the other tests.
                Assert.False(Compare(Png(false), Png(true), form, out _, 0, 2000));
            }
            finally
            {
                // Disposing stops the timer, so it cannot click wait forms shown after this test.
                timer.Dispose();
            }
            // Cancelling leaves the form without an overlay.
            Assert.Null(form.Overlay);
        }
    }
}
