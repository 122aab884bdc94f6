using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace SmartDimensions.Tests
{
    public class DimensionOffsetTests
    {
        const string Commands = "IxneVio.Revit.SmartDimensions.ExternalCommands.";

        static Dimension[] Plan(out UIApplication uiApp)
        {
            uiApp = RevitModel.Open(new ViewPlan());
            var doc = uiApp.ActiveUIDocument.Document;
            var g = new[] { 0.0, 10, 25 }.Select(x => RevitModel.Grid(doc, new XYZ(x, 0, 0), XYZ.BasisY)).ToArray();
            var across = new[] { 0.0, 30 }.Select(y => RevitModel.Grid(doc, new XYZ(0, y, 0), XYZ.BasisX)).ToArray();
            return new[]
            {
                RevitModel.Dimension(doc, new XYZ(0, 5, 0), XYZ.BasisX, g[0], g[1]),
                RevitModel.Dimension(doc, new XYZ(0, 8, 0), -XYZ.BasisX, g[1], g[2]),
                RevitModel.Dimension(doc, new XYZ(0, 12, 0), XYZ.BasisX, g[0], g[2]),
                RevitModel.Dimension(doc, new XYZ(40, 0, 0), XYZ.BasisY, across[0], across[1]),
            };
        }

        static double Y(Dimension d) => d.Curve.Evaluate(0, false).Y;

        [Fact]
        public void ChangeDimensionOffsetMovesThePickedLinesThroughThePoint()
        {
            var d = Plan(out var uiApp);
            uiApp.Pick(d[0], d[1], RevitModel.Esc, new XYZ(3, 20, 0));

            Assert.Equal(Result.Succeeded, RevitModel.Call(Commands + "ChangeDimensionOffset", "ChangeDimensionOffsets", uiApp, "", null));

            Assert.Equal(new[] { 20.0, 20, 12 }, d.Take(3).Select(x => System.Math.Round(Y(x), 6)));
            Assert.Equal(new double?[] { 10, 15 }, d.Take(2).Select(x => x.Value));
        }

        [Fact]
        public void ChangeDimensionOffsetFromDimensionMovesTheLinesOntoTheReference()
        {
            var d = Plan(out var uiApp);
            uiApp.Pick(d[2], d[0], d[1]);

            Assert.Equal(Result.Succeeded, RevitModel.Call(Commands + "ChangeDimensionOffsetFromDimension", "ChangeDimensionOffsetsFromDimension", uiApp, "", null));

            Assert.Equal(new[] { 12.0, 12, 12 }, d.Take(3).Select(x => System.Math.Round(Y(x), 6)));
        }

        [Fact]
        public void EscLeavesTheDocumentUnchanged()
        {
            var d = Plan(out var uiApp);
            var count = uiApp.ActiveUIDocument.Document.Elements.Count();
            uiApp.Pick(d[0]);

            Assert.Equal(Result.Cancelled, RevitModel.Call(Commands + "ChangeDimensionOffset", "ChangeDimensionOffsets", uiApp, "", null));
            Assert.Equal(Result.Cancelled, RevitModel.Call(Commands + "ChangeDimensionOffsetFromDimension", "ChangeDimensionOffsetsFromDimension", uiApp, "", null));

            Assert.Equal(count, uiApp.ActiveUIDocument.Document.Elements.Count());
            Assert.Equal(new[] { 5.0, 8, 12 }, d.Take(3).Select(Y));
        }

        [Fact]
        public void ADimensionNotParallelToTheFirstIsNotMoved()
        {
            var d = Plan(out var uiApp);
            uiApp.Pick(d[0], d[3], new XYZ(3, 20, 0));

            RevitModel.Call(Commands + "ChangeDimensionOffset", "ChangeDimensionOffsets", uiApp, "", null);

            Assert.Equal(20, Y(d[0]), 6);
            Assert.Equal(40, d[3].Curve.Evaluate(0, false).X, 6);
        }

        [Fact]
        public void PreselectedDimensionsOfferTheReferenceAndFollowIt()
        {
            var d = Plan(out var uiApp);
            uiApp.ActiveUIDocument.Selection.SetElementIds(new[] { d[0].Id, d[1].Id });
            uiApp.Pick(d[1]);

            RevitModel.Call(Commands + "ChangeDimensionOffsetFromDimension", "ChangeDimensionOffsetsFromDimension", uiApp, "", null);

            Assert.Equal(new[] { 8.0, 8, 12 }, d.Take(3).Select(x => System.Math.Round(Y(x), 6)));
        }
    }
}
