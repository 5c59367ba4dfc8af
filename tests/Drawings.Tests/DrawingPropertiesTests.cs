/*
 * Tests of the drawing scale properties. They cover the preset scale tables, the global scale read
 * from a scale spec, and storing edited properties and rescaling a drawing's sheets to match. They
 * also cover sizing an image sheet, setting the scale from a measured length, and the tree lock
 * left after a refused delete. Each test opens a new project on its own store file through
 * TestStore, so no stored state passes from one test to the next.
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
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace Drawings.Tests
{
    public class DrawingPropertiesTests
    {
        [Fact]
        public void MetricPresetsAreTheRatiosOfTheirKeys()
        {
            // The part of each metric key after its first two characters is parsed as the
            // denominator. For example, key 1:50 must map to 1/50 = 0.02, compared to 4 decimals.
            foreach (var pair in DrawingProperties.GetUnitTypeScales((int)UnitSystems.Metric))
                Assert.Equal(1.0 / double.Parse(pair.Key.Substring(2)), pair.Value, 4);
            // User-defined units get the very same table object as metric units, not an equal
            // copy.
            Assert.Same(DrawingProperties.GetUnitTypeScales((int)UnitSystems.Metric), DrawingProperties.GetUnitTypeScales((int)UnitSystems.UserDefined));
            // Unit system value 1 has no preset table and gets null.
            Assert.Null(DrawingProperties.GetUnitTypeScales(1));
            // The imperial table is keyed by architectural notation, and each value is paper
            // inches per foot: half an inch to the foot gives 0.5 / 12 ≈ 0.0417.
            var architectural = DrawingProperties.GetUnitTypeScales((int)UnitSystems.Imperial);
            Assert.Equal(0.5 / 12, architectural["1/2\"=1'-0\""], 4);
            Assert.Equal(1.5 / 12, architectural["1-1/2\"=1'-0\""], 4);
        }

        /// <summary>
        /// A ratio spec gives 1 divided by its second number, so 1:40 gives 0.025. A spec whose
        /// second part is not a number still reports success, with a scale of 1.0.
        /// </summary>
        [Theory]
        [InlineData("GLBSCALE=1:40", 0.025)]
        [InlineData("GLBSCALE=1:50", 0.02)]
        [InlineData("GLBSCALE=1:x", 1.0)]
        public void GlobalScaleComesFromPresetOrRatio(string spec, double expected)
        {
            var props = new DrawingProperties { ScaleSpec = spec };
            // GetGlobalScale returns its success and passes the scale out. A new empty document is
            // enough here, since the scale comes from the spec alone.
            Assert.True(props.GetGlobalScale(new VectorDraw.Professional.vdObjects.vdDocument(), out double scale));
            Assert.Equal(expected, scale, 6);
        }
    
        [Fact]
        public void EditedPropertiesAreStoredAndTheSheetsAdjustedToTheNewScale()
        {
            var proj = new TestStore().Open();
            string drawing = TestStore.DrawingWithSheet(proj, TestStore.Vdml(), out Guid sheet);
            var props = DrawingProperties.Load(proj, drawing);
            // GlobalScale builds the stored spec text from a ratio; the later Load expects it back
            // as GLBSCALE=1:50.
            props.ScaleSpec = props.GlobalScale("1:50");
            props.Save(proj);
            // The adjustment takes the edited properties object directly and rescales the sheets
            // of the drawing whose id is given.
            new AdjustDrawingFiguresToScale().Execute(proj.OperationId, proj, new Guid(drawing), props);

            Assert.Equal("GLBSCALE=1:50", DrawingProperties.Load(proj, drawing).ScaleSpec);
            vdDocument stored = proj.ProjectDrawingsManagement.DocFromDB(sheet);
            // The sheet's main drawing reference is scaled by 1/50 in X, while Z stays at 1.
            Assert.Equal(0.02, stored.MainDrawing().Xscale, 9);
            Assert.Equal(1, stored.MainDrawing().Zscale, 9);
            // The 10-unit Walls line, scaled by 0.02, spans 10 × 0.02 = 0.2 on the sheet.
            Assert.Equal(0.2, stored.Model.Entities.GetBoundingBox(false, false).Width, 9);
            Assert.NotNull(stored.ExternalReferences.Single().Layers.FindName("Walls"));
            // A sheet added after the scale change starts at the stored scale of 0.02 without
            // another adjustment.
            string later = proj.ProjectDrawingsManagement.AddSheet("later", drawing, DrawingOperationMode.Drawings);
            Assert.Equal(0.02, proj.ProjectDrawingsManagement.DocFromDB(new Guid(later)).MainDrawing().Xscale, 9);
        }

        [Fact]
        public void AnImageSheetAtAPresetScaleShowsTheImagesRealSize()
        {
            var proj = new TestStore().Open();
            string png = Path.Combine(Path.GetTempPath(), "drawings-props-" + Guid.NewGuid() + ".png");
            using (var bmp = new Bitmap(400, 300))
                bmp.Save(png);
            // The resolution is read back from the saved file, so the expected width follows
            // whatever dpi the bitmap was written with.
            float dpi;
            using (var image = Image.FromFile(png))
                dpi = image.HorizontalResolution;
            string drawing = TestStore.DrawingWithSheet(proj, png, out Guid sheet);
            var props = DrawingProperties.Load(proj, drawing);
            props.ScaleSpec = props.GlobalScale("1:50");
            // At 96 dpi the expected width is 400 / 96 × 0.0254 × 50 ≈ 5.29 metres.
            new AdjustDrawingFiguresToScale().Execute(proj.OperationId, proj, new Guid(drawing), props);

            // 400 px of paper (in inches, then metres) at 1:50
            Assert.Equal(400 / dpi * 0.0254 * 50, proj.ProjectDrawingsManagement.DocFromDB(sheet).Model.Entities.GetBoundingBox(false, false).Width, 4);
        }

        [Fact]
        public void AMeasuredLengthSetsTheScaleThroughTheOperationForm()
        {
            var proj = new TestStore().Open();
            string drawing = TestStore.DrawingWithSheet(proj, TestStore.Vdml(), out _);
            // The form below writes into this same properties object, which is why the scale
            // asserts at the end read it directly.
            var props = (DrawingProperties)proj.GetDrawingProperties(drawing, true);
            var action = new EditDrawingPropertiesAction(proj.OperationId, proj);
            using (var propsFrm = new DrawingPropertiesFrm(proj.OperationId, action, props, proj.ProjectDrawingsManagement.DocFromDB(new Guid(drawing)), 0))
            using (var op = new DrawingOpFrm(proj, propsFrm, DrawingOps.doGetScale))
            {
                // The private steps of the form run one after another by reflection, in place of
                // the user picking two points and typing a length.
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                op.GetType().GetMethod("LoadDrawing", flags).Invoke(op, null);
                // The real length 5 against two picked points 10 units apart gives a scale of 5 /
                // 10 = 0.5.
                op.GetType().GetProperty("m_ScaleLength", flags).SetValue(op, 5.0);
                op.GetType().GetMethod("SetScaleSpec", flags).Invoke(op, new object[] { new gPoint(0, 0, 0), new gPoint(10, 0, 0) });
                op.GetType().GetMethod("UpdateProps", flags).Invoke(op, null);
            }

            // ScaleX and ScaleY take a document; an empty one is passed in.
            Assert.Equal(0.5, props.ScaleX(new vdDocument()), 9);
            Assert.Equal(0.5, props.ScaleY(new vdDocument()), 9);
        }

        [Fact]
        public void ANestedActionLeavesTheTreesLocks()
        {
            var store = new TestStore();
            var alice = store.Open("alice");
            string drawing = TestStore.DrawingWithSheet(alice, TestStore.Vdml(), out _);
            // The first tree alice opens takes the lock on the tree.
            Assert.True(new DrawingsTree(alice, DrawingsTreeMode.All).DataLocked);

            // refused: the drawing has a sheet; its locks are released all the same
            Assert.ThrowsAny<Exception>(() => new DeleteDrawingAction(alice.OperationId, alice).PerformAction("DrawingGID=" + drawing));

            // Bob still sees alice as the editing user, so her tree lock outlived the refused
            // delete.
            Assert.Equal("alice", new DrawingsTree(store.Open("bob"), DrawingsTreeMode.All).UserEditingData);
        }
    }
}
