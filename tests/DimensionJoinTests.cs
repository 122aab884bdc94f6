using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Core;
using Xunit;

namespace SmartDimensions.Tests
{
    public class DimensionJoinTests
    {
        static UIApplication Plan(out Grid[] grids)
        {
            var uiApp = RevitModel.Open(new ViewPlan());
            var doc = uiApp.ActiveUIDocument.Document;
            grids = new[] { 0.0, 10, 25, 40 }.Select(x => RevitModel.Grid(doc, new XYZ(x, 0, 0), XYZ.BasisY)).ToArray();
            return uiApp;
        }

        static Result Join(UIApplication uiApp) =>
            (Result)RevitModel.Call("IxneVio.Revit.SmartDimensions.Core.CommandJoinDimensions", "JoinDimensions", uiApp, "", null);

        [Fact]
        public void TwoParallelDimensionsJoinIntoOne()
        {
            var uiApp = Plan(out var g);
            var doc = uiApp.ActiveUIDocument.Document;
            var d1 = RevitModel.Dimension(doc, new XYZ(0, 5, 0), XYZ.BasisX, g[0], g[1]);
            var d2 = RevitModel.Dimension(doc, new XYZ(0, 8, 0), -XYZ.BasisX, g[2], g[3]);
            uiApp.Pick(d1, d2);

            Assert.Equal(Result.Succeeded, Join(uiApp));

            var joined = Assert.Single(doc.Elements.OfType<Dimension>());
            Assert.Equal(new[] { g[0].Id, g[1].Id, g[2].Id, g[3].Id }, joined.References.Cast<Reference>().Select(r => r.ElementId));
            Assert.Equal(new double?[] { 10, 15, 15 }, joined.Segments.Select(s => s.Value));
            Assert.Equal(5, joined.Curve.Evaluate(0, false).Y, 6);
        }

        [Fact]
        public void ANonParallelPairIsRefused()
        {
            var uiApp = Plan(out var g);
            var doc = uiApp.ActiveUIDocument.Document;
            var across = RevitModel.Grid(doc, new XYZ(0, 30, 0), XYZ.BasisX);
            var d1 = RevitModel.Dimension(doc, new XYZ(0, 5, 0), XYZ.BasisX, g[0], g[1]);
            var d2 = RevitModel.Dimension(doc, new XYZ(50, 0, 0), XYZ.BasisY, across, RevitModel.Grid(doc, new XYZ(0, 60, 0), XYZ.BasisX));
            uiApp.Pick(d1, d2);

            Assert.Single(RevitModel.ClosingDialogs(() => Join(uiApp)));

            Assert.Equal(new[] { d1, d2 }, doc.Elements.OfType<Dimension>());
        }

        [Fact]
        public void JoiningDropsTheSegmentOfAReferenceBothDimensionsShare()
        {
            var uiApp = Plan(out var g);
            var doc = uiApp.ActiveUIDocument.Document;
            uiApp.Pick(RevitModel.Dimension(doc, new XYZ(0, 5, 0), XYZ.BasisX, g[0], g[1]), RevitModel.Dimension(doc, new XYZ(0, 8, 0), XYZ.BasisX, g[1], g[2]));

            Join(uiApp);

            var joined = Assert.Single(doc.Elements.OfType<Dimension>());
            Assert.Equal(new double?[] { 10, 15 }, joined.Segments.Select(s => s.Value));
        }
    }
}
