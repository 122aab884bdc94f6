using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace SmartDimensions.Tests
{
    public class DimensionOffsetTests
    {
        const string Commands = "IxneVio.Revit.SmartDimensions.ExternalCommands.";
        readonly UIApplication uiApp = RevitModel.OpenPlan();
        Document doc => uiApp.ActiveUIDocument.Document;
        readonly Dimension[] d;

        public DimensionOffsetTests()
        {
            var g = new[] { 0.0, 10, 25 }.Select(x => RevitModel.Grid(doc, new XYZ(x, 0, 0), XYZ.BasisY)).ToArray();
            var across = new[] { 0.0, 30 }.Select(y => RevitModel.Grid(doc, new XYZ(0, y, 0), XYZ.BasisX)).ToArray();
            d = new[]
            {
                RevitModel.Dimension(doc, new XYZ(0, 5, 0), XYZ.BasisX, g[0], g[1]),
                RevitModel.Dimension(doc, new XYZ(0, 8, 0), -XYZ.BasisX, g[1], g[2]),
                RevitModel.Dimension(doc, new XYZ(0, 12, 0), XYZ.BasisX, g[0], g[2]),
                RevitModel.Dimension(doc, new XYZ(40, 0, 0), XYZ.BasisY, across[0], across[1]),
            };
        }

        Result ChangeOffsets() => (Result)RevitModel.Call(Commands + "ChangeDimensionOffset", "ChangeDimensionOffsets", uiApp, "", null);

        Result ChangeOffsetsFromDimension() => (Result)RevitModel.Call(Commands + "ChangeDimensionOffsetFromDimension", "ChangeDimensionOffsetsFromDimension", uiApp, "", null);

        double[] Y(int count) => d.Take(count).Select(x => System.Math.Round(x.Curve.Evaluate(0, false).Y, 6)).ToArray();

        [Fact]
        public void ChangeDimensionOffsetMovesThePickedLinesThroughThePoint()
        {
            uiApp.Pick(d[0], d[1], RevitModel.Esc, new XYZ(3, 20, 0));

            Assert.Equal(Result.Succeeded, ChangeOffsets());

            Assert.Equal(new[] { 20.0, 20, 12 }, Y(3));
            Assert.Equal(new double?[] { 10, 15 }, d.Take(2).Select(x => x.Value));
        }

        [Fact]
        public void ChangeDimensionOffsetFromDimensionMovesTheLinesOntoTheReference()
        {
            uiApp.Pick(d[2], d[0], d[1]);

            Assert.Equal(Result.Succeeded, ChangeOffsetsFromDimension());

            Assert.Equal(new[] { 12.0, 12, 12 }, Y(3));
        }

        [Fact]
        public void InAnElevationTheLineMovesUpToThePoint()
        {
            doc.ActiveView.ViewDirection = -XYZ.BasisY;
            doc.ActiveView.UpDirection = XYZ.BasisZ;
            uiApp.Pick(d[0], RevitModel.Esc, new XYZ(3, 5, 20));

            ChangeOffsets();

            Assert.Equal(20, d[0].Curve.Evaluate(0, false).Z, 6);
        }

        [Fact]
        public void EscLeavesTheDocumentUnchanged()
        {
            var count = doc.Elements.Count();
            uiApp.Pick(d[0]);

            Assert.Equal(Result.Cancelled, ChangeOffsets());
            Assert.Equal(Result.Cancelled, ChangeOffsetsFromDimension());

            Assert.Equal(count, doc.Elements.Count());
            Assert.Equal(new[] { 5.0, 8, 12 }, Y(3));
        }

        [Fact]
        public void ADimensionNotParallelToTheFirstIsNotMoved()
        {
            uiApp.Pick(d[0], d[3], new XYZ(3, 20, 0));

            ChangeOffsets();

            Assert.Equal(new[] { 20.0 }, Y(1));
            Assert.Equal(40, d[3].Curve.Evaluate(0, false).X, 6);
        }

        [Fact]
        public void PreselectedDimensionsOfferTheReferenceAndFollowIt()
        {
            uiApp.ActiveUIDocument.Selection.SetElementIds(new[] { d[0].Id, d[1].Id });
            uiApp.Pick(d[1]);

            ChangeOffsetsFromDimension();

            Assert.Equal(new[] { 8.0, 8, 12 }, Y(3));
        }

        [Fact]
        public void PreselectedDimensionsNotParallelToTheFirstAreNotMoved()
        {
            uiApp.ActiveUIDocument.Selection.SetElementIds(new[] { d[1].Id, d[3].Id });
            uiApp.Pick(d[0], RevitModel.Esc, new XYZ(1, 20, 0));

            ChangeOffsets();

            Assert.Equal(new[] { 20.0, 20 }, Y(2));
            Assert.Equal(40, d[3].Curve.Evaluate(0, false).X, 6);
        }

        [Fact]
        public void ANonLinearDimensionIsRefusedWithTheMessage()
        {
            var arc = doc.Add(new Dimension { Curve = Arc.Create(XYZ.Zero, 5, 0, 1, XYZ.BasisX, XYZ.BasisY), Category = d[0].Category });
            uiApp.ActiveUIDocument.Selection.SetElementIds(new[] { arc.Id, d[0].Id });
            uiApp.Pick(arc, RevitModel.Esc, new XYZ(3, 20, 0));

            Assert.Equal(2, RevitModel.ClosingDialogs(() => { ChangeOffsetsFromDimension(); ChangeOffsets(); }).Count);

            Assert.Equal(new[] { 20.0 }, Y(1));
        }
    }
}
