using System;
using bririzoLib;
using miraRix;
using Xunit;

namespace Drawings.Tests
{
    public class DrawingPropertiesTests
    {
        [Fact]
        public void MetricPresetsAreTheRatiosOfTheirKeys()
        {
            foreach (var pair in DrawingProperties.GetUnitTypeScales((int)UnitSystems.Metric))
                Assert.Equal(1.0 / double.Parse(pair.Key.Substring(2)), pair.Value, 4);
            Assert.Same(DrawingProperties.GetUnitTypeScales((int)UnitSystems.Metric), DrawingProperties.GetUnitTypeScales((int)UnitSystems.UserDefined));
            Assert.Null(DrawingProperties.GetUnitTypeScales(1));
            var architectural = DrawingProperties.GetUnitTypeScales((int)UnitSystems.Imperial);
            Assert.Equal(0.5 / 12, architectural["1/2\"=1'-0\""], 4);
            Assert.Equal(1.5 / 12, architectural["1-1/2\"=1'-0\""], 4);
        }

        [Theory]
        [InlineData("GLBSCALE=1:40", 0.025)]
        [InlineData("GLBSCALE=1:50", 0.02)]
        [InlineData("GLBSCALE=1:x", 1.0)]
        public void GlobalScaleComesFromPresetOrRatio(string spec, double expected)
        {
            var props = new DrawingProperties { ScaleSpec = spec };
            Assert.True(props.GetGlobalScale(new VectorDraw.Professional.vdObjects.vdDocument(), out double scale));
            Assert.Equal(expected, scale, 6);
        }
    }
}
