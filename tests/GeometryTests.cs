using System.Linq;
using Autodesk.Revit.DB;
using IxneVio.Geometry;
using IxneVio.Geometry.Comparers;
using IxneVio.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;
using Xunit;

namespace SmartDimensions.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void LineComparerDropsRepeatedLines()
        {
            var lines = new[]
            {
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 10, 0)),
            };
            Assert.Equal(2, lines.Distinct(new LineComparer()).Count());
        }

        [Fact]
        public void XYZComparerDropsPointsEqualWithinTolerance()
        {
            var points = new[] { new XYZ(1, 2, 3), new XYZ(1, 2, 3 + 1e-12), new XYZ(1, 2, 4) };
            Assert.Equal(2, points.Distinct(new XYZIEqualityComparer()).Count());
        }

        [Fact]
        public void ParallelLinesComparerDropsLinesRunningEitherWay()
        {
            var lines = new[]
            {
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)),
                Line.CreateBound(new XYZ(5, 3, 0), new XYZ(1, 3, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 10, 0)),
            };
            Assert.Equal(2, lines.Distinct(new ParallelLinesDirectionEqualityComparer()).Count());
        }
    }
}
