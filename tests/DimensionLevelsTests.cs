using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace SmartDimensions.Tests
{
    public class DimensionLevelsTests
    {
        readonly UIApplication uiApp = RevitModel.OpenPlan();
        Document doc => uiApp.ActiveUIDocument.Document;

        Level[] Elevation(params double[] elevations)
        {
            doc.ActiveView = doc.Add(new View { ViewType = ViewType.Elevation, ViewDirection = -XYZ.BasisY, UpDirection = XYZ.BasisZ });
            return elevations.Select(z => doc.Add(new Level { Elevation = z, Extent = Line.CreateBound(new XYZ(-50, 0, 0), new XYZ(50, 0, 0)), Category = new Category(BuiltInCategory.OST_Levels, "Levels") })).ToArray();
        }

        Result DimensionLevels() => (Result)RevitModel.Call("IxneVio.Revit.SmartDimensions.Core.Core", "DimensionLevels", uiApp);

        [Fact]
        public void LevelsAtThreeElevationsGiveOneDimension()
        {
            var levels = Elevation(22, 0, 10);
            uiApp.Pick(new XYZ(5, 0, 3), levels[2]);

            Assert.Equal(Result.Succeeded, DimensionLevels());

            var d = Assert.Single(doc.Elements.OfType<Dimension>());
            Assert.Equal(new[] { levels[1].Id, levels[2].Id, levels[0].Id }, d.References.Cast<Reference>().Select(r => r.ElementId));
            Assert.Equal(new double?[] { 10, 12 }, d.Segments.Select(s => s.Value));
        }

        [Fact]
        public void ALevelNotDrawnAtThePickedPointIsLeftOut()
        {
            var levels = Elevation(0, 10, 22);
            levels[2].Extent = Line.CreateBound(new XYZ(20, 0, 0), new XYZ(50, 0, 0));
            uiApp.Pick(new XYZ(5, 0, 3), levels[1]);

            DimensionLevels();

            Assert.Equal(10, Assert.Single(doc.Elements.OfType<Dimension>()).Value);
        }
    }
}
