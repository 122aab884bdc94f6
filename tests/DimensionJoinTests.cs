using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace SmartDimensions.Tests
{
    public class DimensionJoinTests
    {
        readonly UIApplication uiApp = RevitModel.OpenPlan();
        Document doc => uiApp.ActiveUIDocument.Document;
        readonly Grid[] g;

        public DimensionJoinTests()
        {
            g = new[] { 0.0, 10, 25, 40 }.Select(x => RevitModel.Grid(doc, new XYZ(x, 0, 0), XYZ.BasisY)).ToArray();
        }

        Result Join() => (Result)RevitModel.Call("IxneVio.Revit.SmartDimensions.Core.CommandJoinDimensions", "JoinDimensions", uiApp, "", null);

        [Fact]
        public void TwoParallelDimensionsJoinIntoOne()
        {
            uiApp.Pick(RevitModel.Dimension(doc, new XYZ(0, 5, 0), XYZ.BasisX, g[0], g[1]), RevitModel.Dimension(doc, new XYZ(0, 8, 0), -XYZ.BasisX, g[2], g[3]));

            Assert.Equal(Result.Succeeded, Join());

            var joined = Assert.Single(doc.Elements.OfType<Dimension>());
            Assert.Equal(g.Select(x => x.Id), joined.References.Cast<Reference>().Select(r => r.ElementId));
            Assert.Equal(new double?[] { 10, 15, 15 }, joined.Segments.Select(s => s.Value));
            Assert.Equal(5, joined.Curve.Evaluate(0, false).Y, 6);
        }

        [Fact]
        public void ANonParallelPairIsRefused()
        {
            var d1 = RevitModel.Dimension(doc, new XYZ(0, 5, 0), XYZ.BasisX, g[0], g[1]);
            var d2 = RevitModel.Dimension(doc, new XYZ(50, 0, 0), XYZ.BasisY, RevitModel.Grid(doc, new XYZ(0, 30, 0), XYZ.BasisX), RevitModel.Grid(doc, new XYZ(0, 60, 0), XYZ.BasisX));
            uiApp.Pick(d1, d2);

            Assert.Single(RevitModel.ClosingDialogs(() => Join()));

            Assert.Equal(new[] { d1, d2 }, doc.Elements.OfType<Dimension>());
        }

        [Fact]
        public void JoiningDropsTheSegmentOfAReferenceBothDimensionsShare()
        {
            uiApp.Pick(RevitModel.Dimension(doc, new XYZ(0, 5, 0), XYZ.BasisX, g[0], g[1]), RevitModel.Dimension(doc, new XYZ(0, 8, 0), XYZ.BasisX, g[1], g[2]));

            Join();

            var joined = Assert.Single(doc.Elements.OfType<Dimension>());
            Assert.Equal(new double?[] { 10, 15 }, joined.Segments.Select(s => s.Value));
        }
    }
}
