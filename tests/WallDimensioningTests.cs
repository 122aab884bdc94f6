using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Core;
using IxneVio.Revit.SmartDimensions.Forms;
using IxneVio.Utilities.AppDomainUtils;
using Xunit;

namespace SmartDimensions.Tests
{
    /// <summary>
    /// Walls dimensioned by the presets, behind the licence: preselected walls, same-orientation walls,
    /// a picked wall and the configuration dialog's Insert Dimension, on a run of two walls with a door,
    /// a crossing wall and a grid.
    /// </summary>
    public class WallDimensioningTests : IDisposable
    {
        const string Commands = "IxneVio.Revit.SmartDimensions.ExternalCommands.";
        readonly string folder = Path.Combine(Path.GetTempPath(), "walldim-" + Guid.NewGuid().ToString("N"));
        readonly UIApplication uiApp = RevitModel.OpenPlan();
        Document Document => uiApp.ActiveUIDocument.Document;
        readonly Wall first, second, crossing;
        readonly FamilyInstance door;
        readonly Grid grid;

        public WallDimensioningTests()
        {
            ApplicationData.Folder = folder;
            first = RevitModel.Wall(Document, 0, 0, 10, 0);
            second = RevitModel.Wall(Document, 10, 0, 20, 0);
            crossing = RevitModel.Wall(Document, 15, -5, 15, 5);
            door = Document.Add(new FamilyInstance { Host = first, Location = new LocationPoint(new XYZ(4, 0, 0)), Width = 3, Category = new Category(BuiltInCategory.OST_Doors, "Doors") });
            grid = RevitModel.Grid(Document, new XYZ(18, 0, 0), XYZ.BasisY);
        }

        public void Dispose()
        {
            ApplicationData.Folder = null;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        void Select(params Element[] elements) => uiApp.ActiveUIDocument.Selection.SetElementIds(elements.Select(e => e.Id).ToList());

        IEnumerable<Dimension> Dimensions => Document.Elements.OfType<Dimension>();

        static ElementId[] Ids(Dimension dimension) => dimension.References.Cast<Reference>().Select(r => r.ElementId).ToArray();

        /// <summary>Preselected Walls Dimensioning of the walls, the preset (external walls unless set) the default, its elements joined in chains or not, at a point the user picks or not.</summary>
        void DimensionPreselectedExternal(bool joined, params Element[] walls) => DimensionPreselectedExternal(joined, false, walls);

        string preset = "External Walls (Outside Dimensioning)";

        void DimensionPreselectedExternal(bool joined, bool userSelectedPoint, params Element[] walls)
        {
            WallDimensioningConfigurationForm.InitializeDefaultConfiguration(uiApp);
            var settings = (DataSetSerializationInfo)ApplicationData.DeserializeXml(typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName);
            settings.DefaultTableName = preset;
            settings.Ds.Tables[settings.DefaultTableName].Prefix = joined.ToString();
            settings.userSelectedPoints.Find(x => x.name == settings.DefaultTableName).userSelectedPoint = userSelectedPoint;
            ApplicationData.SerializeXml(settings, PreselectedWallDimensioningXML.xmlFileName);
            Select(walls);
            string message = "";
            PreselectedWallsDimensioning.Execute(uiApp, ref message, null);
        }

        [Theory]
        [InlineData("")]
        [InlineData("de-DE")]
        public void PreselectedWallsGiveOneStringPerEnabledColumnOfTheDefaultPreset(string culture)
        {
            WallDimensioningConfigurationTests.InCulture(culture, () => DimensionPreselectedExternal(true, first, second));

            var strings = Dimensions.ToList();
            Assert.Equal(3, strings.Count);
            Assert.Equal(new[] { first.Id, door.Id, door.Id, first.Id, second.Id }, Ids(strings[0]));
            Assert.Equal(new double?[] { 2.5, 3, 4.5, 10 }, strings[0].Segments.Select(s => s.Value));
            Assert.Equal(new[] { first.Id, first.Id, grid.Id, second.Id }, Ids(strings[1]));
            Assert.Equal(new double?[] { 10, 8, 2 }, strings[1].Segments.Select(s => s.Value));
            Assert.Equal(new[] { first.Id, second.Id }, Ids(strings[2]));
            Assert.Equal(20, strings[2].Value);
        }

        [Fact]
        public void PreselectedWallsWithUserSelectedPointGoThroughThePickedPoint()
        {
            uiApp.Pick(new XYZ(5, 20, 0));

            DimensionPreselectedExternal(true, true, first, second);

            Assert.Equal(20, ((Line)Dimensions.First().Curve).Origin.Y, 6);
        }

        [Fact]
        public void PreselectedWallAlongYPutsTheDoorJambsOnTheWall()
        {
            var wall = RevitModel.Wall(Document, 40, 0, 40, 10);
            var yDoor = Document.Add(new FamilyInstance { Host = wall, Location = new LocationPoint(new XYZ(40, 4, 0)), Width = 3, Category = new Category(BuiltInCategory.OST_Doors, "Doors") });

            DimensionPreselectedExternal(true, wall);

            var jambs = Dimensions.First();
            Assert.Equal(new[] { wall.Id, yDoor.Id, yDoor.Id, wall.Id }, Ids(jambs));
            Assert.Equal(new double?[] { 2.5, 3, 4.5 }, jambs.Segments.Select(s => s.Value));
        }

        [Fact]
        public void PreselectedWallsNotJoinedInOneChainGiveEachWallItsOwnString()
        {
            DimensionPreselectedExternal(false, first, second);

            var strings = Dimensions.ToList();
            Assert.Equal(6, strings.Count);
            Assert.Equal(new[] { first.Id, door.Id, door.Id, first.Id }, Ids(strings[0]));
            Assert.Equal(new[] { second.Id, second.Id }, Ids(strings[1]));
            Assert.Equal(new[] { second.Id, second.Id }, Ids(strings[5]));
        }

        [Fact]
        public void PreselectedCornerWallsGetEachTheirOwnStringOfFacesAcrossIt()
        {
            var corner = RevitModel.Wall(Document, 10, 0, 10, 10);

            DimensionPreselectedExternal(true, first, corner);

            Assert.Equal(new[] { 0.0, 1.0 }, Dimensions.Select(d => Math.Abs(((Line)d.Curve).Direction.Y)).Distinct().OrderBy(y => y));
            Assert.All(Dimensions, d => Assert.All(d.References.Cast<Reference>().Select(r => r.Geometry).OfType<PlanarFace>(), f => Assert.True(f.FaceNormal.CrossProduct(((Line)d.Curve).Direction).IsZeroLength())));
        }

        [Fact]
        public void InsertDimensionWithOpeningsOffLeavesTheDoorOut()
        {
            Select(first, second);
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<WallDimensioningConfigurationForm>().SingleOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    ((System.Windows.Forms.ComboBox)dialog.Controls.Find("dimensionPresetComboBox", true).Single()).SelectedItem = "Walls (Internal Dimensioning)";
                    dialog.dgData[1, 4].Value = false;
                    ((Button)dialog.Controls.Find("buttonInsertDimension", true).Single()).PerformClick();
                };
                timer.Start();
                Assert.Equal(Result.Succeeded, RevitModel.Call(Commands + "CommandPreselectedWallsDimensioningConfiguration", "PreselectedWallsDimensioningConfiguration", uiApp, "", null));
            }

            var dimension = Assert.Single(Dimensions);
            Assert.Equal(new[] { first.Id, first.Id, crossing.Id, crossing.Id, second.Id }, Ids(dimension));
            Assert.Equal(new double?[] { 10, 4.5, 1, 4.5 }, dimension.Segments.Select(s => s.Value));
        }

        [Theory]
        [InlineData("")]
        [InlineData("de-DE")]
        public void SameOrientationTakesTheParallelWallsInsideTheSelectingArea(string culture)
        {
            var inLine = RevitModel.Wall(Document, 25, 0, 35, 0);
            var farAway = RevitModel.Wall(Document, 0, 30, 20, 30);
            uiApp.Pick(first);

            WallDimensioningConfigurationTests.InCulture(culture, () =>
                Assert.Equal(Result.Succeeded, RevitModel.Call(Commands + "CommandSameOrientationDimensioning", "SameOrientationDimensioning", uiApp, "", null)));

            var dimension = Assert.Single(Dimensions);
            Assert.Equal(new[] { first.Id, first.Id, grid.Id, second.Id, inLine.Id, inLine.Id }, Ids(dimension));
            Assert.DoesNotContain(farAway.Id, Ids(dimension));
        }

        [Fact]
        public void InsertWallDimensioningDimensionsThePickedWallAndEscOrACurvedWallCancels()
        {
            var curved = Document.Add(new Wall { Location = new LocationCurve(Arc.Create(new XYZ(0, 50, 0), 10, 0, Math.PI / 2, XYZ.BasisX, XYZ.BasisY)), Width = 1, Category = first.Category });
            uiApp.Pick(first);

            Assert.Equal(Result.Succeeded, RevitModel.Call(Commands + "InsertWallDimensioning", "InsertWallDimesnion", uiApp, "", null));
            Assert.Equal(Result.Cancelled, RevitModel.Call(Commands + "InsertWallDimensioning", "InsertWallDimesnion", uiApp, "", null));
            uiApp.Pick(curved);
            Assert.Equal(Result.Cancelled, RevitModel.Call(Commands + "InsertWallDimensioning", "InsertWallDimesnion", uiApp, "", null));

            var dimension = Assert.Single(Dimensions);
            Assert.Equal(new[] { first.Id, first.Id, grid.Id }, Ids(dimension));
            Assert.Equal(new double?[] { 10, 8 }, dimension.Segments.Select(s => s.Value));
        }

        [Fact]
        public void InsertWallDimensioningTakesEachJoinedWallFaceOnce()
        {
            var wall = RevitModel.Wall(Document, 40, 0, 40, 20);
            var south = RevitModel.Wall(Document, 40, 0, 50, 0);
            var north = RevitModel.Wall(Document, 40, 20, 50, 20);
            var across = RevitModel.Grid(Document, new XYZ(0, 12, 0), XYZ.BasisX);
            uiApp.Pick(wall);

            RevitModel.Call(Commands + "InsertWallDimensioning", "InsertWallDimesnion", uiApp, "", null);

            var dimension = Assert.Single(Dimensions);
            Assert.Equal(new[] { south.Id, south.Id, across.Id, north.Id, north.Id }, Ids(dimension));
            Assert.Equal(new double?[] { 1, 11.5, 7.5, 1 }, dimension.Segments.Select(s => s.Value));
        }

        [Fact]
        public void SameOrientationPutsTheStringOutsideTheWallsOnThePickedWallsExteriorSide()
        {
            var reversed = RevitModel.Wall(Document, 62, 53, 32, 53);
            var picked = RevitModel.Wall(Document, 30, 50, 60, 50);
            RevitModel.Wall(Document, 65, 50, 75, 50);
            uiApp.Pick(picked);

            RevitModel.Call(Commands + "CommandSameOrientationDimensioning", "SameOrientationDimensioning", uiApp, "", null);

            var dimension = Assert.Single(Dimensions);
            Assert.Contains(reversed.Id, Ids(dimension));
            Assert.Equal(53 + 0.5 + 3.28084, ((Line)dimension.Curve).Origin.Y, 4);
        }

        [Fact]
        public void SameOrientationTakesAlignedEndsOfParallelWallsOnce()
        {
            var picked = RevitModel.Wall(Document, 30, 50, 60, 50);
            RevitModel.Wall(Document, 30, 47, 60, 47);
            uiApp.Pick(picked);

            RevitModel.Call(Commands + "CommandSameOrientationDimensioning", "SameOrientationDimensioning", uiApp, "", null);

            Assert.Equal(new double?[] { 12, 30 }, Assert.Single(Dimensions).Segments.Select(s => s.Value));
        }

        [Fact]
        public void AWallLowerThanTheMeasuringHeightGivesNoString()
        {
            var low = RevitModel.Wall(Document, 0, 40, 10, 40);
            low.Height = 3;

            DimensionPreselectedExternal(true, low);
            preset = "Walls (Internal Dimensioning)";
            DimensionPreselectedExternal(true, low);

            Assert.Empty(Dimensions);
        }

        [Fact]
        public void InA3DViewAWallFacingMinusYMeetsTheWallJoinedOnItsInnerSide()
        {
            var reversed = RevitModel.Wall(Document, 20, 30, 0, 30);
            var joined = RevitModel.Wall(Document, 10, 30, 10, 40);
            Document.ActiveView = Document.Add(new Autodesk.Revit.DB.View { ViewType = ViewType.ThreeD });
            preset = "Walls (Internal Dimensioning)";

            DimensionPreselectedExternal(true, reversed);

            Assert.Contains(Dimensions, d => Ids(d).Contains(joined.Id));
        }

        [Fact]
        public void UnsavedSettingsWithoutPresetsUseTheStoredDefault()
        {
            DimensionPreselectedExternal(true, first, second);
            int stored = Dimensions.Count();

            Hellper.DimensionSelectedWalls(uiApp, new DataSetSerializationInfo(new System.Data.DataSet(), null));

            Assert.Equal(2 * stored, Dimensions.Count());
        }

        [Fact]
        public void NoSelectionCreatesNothingAndSaysSo()
        {
            int count = Document.Elements.Count();
            TaskDialog.Shown.Clear();
            string message = "";

            PreselectedWallsDimensioning.Execute(uiApp, ref message, null);

            Assert.Equal(count, Document.Elements.Count());
            Assert.Contains(TaskDialog.Shown, s => s.EndsWith(Ac.Mui.Localization.GetString("messageSelectWalls")));
        }
    }
}
