using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Forms;
using IxneVio.Utilities.AppDomainUtils;
using Xunit;

namespace SmartDimensions.Tests
{
    /// <summary>FormCategoryShowDataForm.MultipleWallsDimensionigFromXML on a run of two walls with a door, a crossing wall and a grid.</summary>
    public class WallPresetStringsTests
    {
        readonly UIApplication uiApp = RevitModel.OpenPlan();
        Document Document => uiApp.ActiveUIDocument.Document;
        readonly Wall first, second, crossing;
        readonly FamilyInstance door;
        readonly Grid grid;

        public WallPresetStringsTests()
        {
            ApplicationData.DeleteFile(PreselectedWallDimensioningXML.xmlFileName);
            first = RevitModel.Wall(Document, 0, 0, 10, 0);
            second = RevitModel.Wall(Document, 10, 0, 20, 0);
            crossing = RevitModel.Wall(Document, 15, -5, 15, 5);
            door = Document.Add(new FamilyInstance { Host = first, Location = new LocationPoint(new XYZ(4, 0, 0)), Width = 3, Category = new Category(BuiltInCategory.OST_Doors, "Doors") });
            grid = RevitModel.Grid(Document, new XYZ(18, 0, 0), XYZ.BasisY);
        }

        Dimension Dimension(string preset)
        {
            FormCategoryShowDataForm._startPoint = FormCategoryShowDataForm._endPoint = null;
            var form = new FormCategoryShowDataForm(uiApp) { multipleWallList = new List<Wall> { first, second } };
            DataSetSerializationInfo settings = null;
            if (preset != null)
            {
                WallDimensioningConfigurationForm.InitializeDefaultConfiguration(uiApp);
                settings = (DataSetSerializationInfo)ApplicationData.DeserializeXml(typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);
                settings.DefaultTableName = preset;
            }
            form.MultipleWallsDimensionigFromXML(new Dictionary<ElementId, DimensionCreationMode>(), false, 0, false, false, false, settings);
            return Assert.Single(Document.Elements.OfType<Dimension>());
        }

        [Fact]
        public void DefaultPresetGivesOneStringOverTheWallsTheirEndsAndTheGrid()
        {
            var dimension = Dimension(null);

            Assert.Equal(new[] { first.Id, first.Id, grid.Id, second.Id }, dimension.References.Cast<Reference>().Select(r => r.ElementId));
            Assert.Equal(new double?[] { 10, 8, 2 }, dimension.Segments.Select(s => s.Value));
        }

        [Fact]
        public void OpeningsAndIntersectingWallsComeInWhenThePresetAsksForThem()
        {
            var dimension = Dimension("Walls (Internal Dimensioning)");

            Assert.Equal(new[] { first.Id, door.Id, door.Id, first.Id, crossing.Id, crossing.Id, second.Id }, dimension.References.Cast<Reference>().Select(r => r.ElementId));
            Assert.Equal(new double?[] { 2.5, 3, 4.5, 4.5, 1, 4.5 }, dimension.Segments.Select(s => s.Value));
        }
    }
}
