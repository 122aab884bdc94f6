using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.ExternalCommands;
using IxneVio.Revit.SmartDimensions.Forms;
using IxneVio.Utilities.AppDomainUtils;
using Xunit;

namespace SmartDimensions.Tests
{
    public class SettingsFormTests
    {
        readonly UIApplication uiApp = RevitModel.OpenPlan();
        Document Document => uiApp.ActiveUIDocument.Document;
        readonly Wall reference, near, far;

        public SettingsFormTests()
        {
            ApplicationData.DeleteFile(FormCategoryShowDataSettings.xmlFileName);
            reference = RevitModel.Wall(Document, 0, 0, 20, 0);
            near = RevitModel.Wall(Document, 0, 5, 20, 5);
            far = RevitModel.Wall(Document, 0, 12, 20, 12, 0.5);
        }

        Dimension[] Dimensions => Document.Elements.OfType<Dimension>().ToArray();

        Result InsertFromDefaultSettings()
        {
            string message = null;
            return InsertDimesnionsFromDefaultSettings.InsertDimesnionsUsingDefaultSettings(uiApp, ref message, new ElementSet());
        }

        /// <summary>Opens the settings dialog, lets the action change it and close it, and returns the command's result.</summary>
        Result OpenSettings(Action<FormCategoryShowDataForm> onShown)
        {
            string message = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<FormCategoryShowDataForm>().FirstOrDefault();
                    if (form == null) return;
                    timer.Stop();
                    onShown(form);
                };
                timer.Start();
                return OpenSmartDimensionsSettings.OpenSmartDimensionsSettingsForm(uiApp, ref message, new ElementSet());
            }
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        static void Choose(FormCategoryShowDataForm form, DimensionCreationMode wallMode, bool oneLine)
        {
            Find<DataGridView>(form, "dgCategories").Rows[0].Cells[2].Value = wallMode.ToString();
            Find<CheckBox>(form, "checkBoxOneDimensionLine").Checked = oneLine;
            Find<Button>(form, "buttonOK").PerformClick();
        }

        [Fact]
        public void PickedPointAndWallGiveOneDimensionOnTheFacesOfTheWallsTheLineCrosses()
        {
            uiApp.Pick(new XYZ(10, 15, 0), reference);

            Assert.Equal(Result.Succeeded, InsertFromDefaultSettings());

            var dimension = Assert.Single(Dimensions);
            var references = dimension.References.Cast<Reference>().ToList();
            Assert.All(references, r => Assert.IsType<PlanarFace>(r.Geometry));
            Assert.Equal(new[] { far.Id, far.Id, near.Id, near.Id, reference.Id, reference.Id }, references.Select(r => r.ElementId));
            Assert.Equal(new double?[] { 0.5, 6.25, 1, 4, 1 }, dimension.Segments.Select(s => s.Value));
        }

        [Fact]
        public void OneLineOptionGivesOneStringEvenForElementsDimensionedOnTheirOwn()
        {
            uiApp.Pick(new XYZ(10, 15, 0), reference);

            Assert.Equal(Result.Succeeded, OpenSettings(form => Choose(form, DimensionCreationMode.OnlyOnElements, true)));

            Assert.Equal(6, Assert.Single(Dimensions).References.Size);
        }

        [Fact]
        public void DefaultSettingsCommandRepeatsTheLastChoiceStoredByTheDialog()
        {
            uiApp.Pick(new XYZ(10, 15, 0), reference, new XYZ(10, 15, 0), reference);

            OpenSettings(form => Choose(form, DimensionCreationMode.OnlyOnElements, false));
            Assert.Equal(3, Dimensions.Length);
            Assert.Equal(Result.Succeeded, InsertFromDefaultSettings());

            Assert.Equal(6, Dimensions.Length);
            Assert.Equal(new double?[] { 1, 1, 0.5, 1, 1, 0.5 }, Dimensions.Select(d => d.Segments.Single().Value));
        }

        [Fact]
        public void CenterLineModeDimensionsTheCentreOfAColumnAndTheWallCentreLine()
        {
            var column = Document.Add(new FamilyInstance { Location = new LocationPoint(new XYZ(7, 2, 0)), Width = 1, Category = new Category(BuiltInCategory.OST_Columns, "Columns") });
            var settings = new FormCategoryShowDataSettings();
            settings.categories.AddRange(new[] { (int)BuiltInCategory.OST_Walls, (int)BuiltInCategory.OST_Columns });
            settings.modes.AddRange(new[] { DimensionCreationMode.CenterLine, DimensionCreationMode.CenterLine });
            ApplicationData.SerializeXml(settings, FormCategoryShowDataSettings.xmlFileName);
            uiApp.Pick(new XYZ(7, 15, 0), reference);

            InsertFromDefaultSettings();

            var dimension = Assert.Single(Dimensions);
            Assert.Equal(new[] { far.Id, near.Id, column.Id, reference.Id }, dimension.References.Cast<Reference>().Select(r => r.ElementId));
            Assert.Equal(new double?[] { 7, 3, 2 }, dimension.Segments.Select(s => s.Value));
        }

        [Fact]
        public void FaceToFaceModeLeavesOutAnInstanceCrossedOnOneFaceOnly()
        {
            var column = Document.Add(new FamilyInstance { Location = new LocationPoint(new XYZ(7, 2, 0)), Width = 1, Category = new Category(BuiltInCategory.OST_Columns, "Columns") });
            ApplicationData.SerializeXml(new FormCategoryShowDataSettings { categories = { (int)BuiltInCategory.OST_Walls, (int)BuiltInCategory.OST_Columns }, modes = { DimensionCreationMode.FaceToFace, DimensionCreationMode.FaceToFace } }, FormCategoryShowDataSettings.xmlFileName);
            uiApp.Pick(new XYZ(7, 2.2, 0), reference);

            InsertFromDefaultSettings();

            Assert.Equal(new[] { reference.Id, reference.Id }, Assert.Single(Dimensions).References.Cast<Reference>().Select(r => r.ElementId));
        }

        [Fact]
        public void FaceToFaceModeDimensionsBothFacesOfABeamAndAModelLineTheLineCrosses()
        {
            var beam = Document.Add(new FamilyInstance { Location = new LocationCurve(Line.CreateBound(new XYZ(0, 8, 0), new XYZ(20, 8, 0))), Width = 1, Category = new Category(BuiltInCategory.OST_StructuralFraming, "Structural Framing") });
            var modelLine = Document.Create.NewModelCurve(Line.CreateBound(new XYZ(0, 3, 0), new XYZ(20, 3, 0)), null);
            ApplicationData.SerializeXml(new FormCategoryShowDataSettings { categories = { (int)BuiltInCategory.OST_StructuralFraming, (int)BuiltInCategory.OST_Lines }, modes = { DimensionCreationMode.FaceToFace, DimensionCreationMode.FaceToFace } }, FormCategoryShowDataSettings.xmlFileName);
            uiApp.Pick(new XYZ(10, 15, 0), reference);

            InsertFromDefaultSettings();

            var dimension = Assert.Single(Dimensions);
            Assert.Equal(new[] { beam.Id, beam.Id, modelLine.Id }, dimension.References.Cast<Reference>().Select(r => r.ElementId));
            Assert.Equal(new double?[] { 1, 4.5 }, dimension.Segments.Select(s => s.Value));
        }

        /// <summary>A south elevation (a section looking along -Y) becomes the active view.</summary>
        void Elevation() => Document.ActiveView = Document.Add(new Autodesk.Revit.DB.View { ViewType = ViewType.Elevation, ViewDirection = -XYZ.BasisY, UpDirection = XYZ.BasisZ });

        [Fact]
        public void ElevationStringReachesTheGridAlongTheViewAndTakesOneReferenceAtEachPoint()
        {
            Document.Add(new FamilyInstance { Host = reference, Location = new LocationPoint(new XYZ(4, 0, 0)), Category = new Category(BuiltInCategory.OST_Doors, "Doors") });
            var grid = RevitModel.Grid(Document, new XYZ(-2, 0, 0), XYZ.BasisY);
            Elevation();
            uiApp.Pick(new XYZ(25, 0, 5), grid);

            OpenSettings(form =>
            {
                Find<DataGridView>(form, "dgCategories").Rows[1].Cells[0].Value = true;
                Find<CheckBox>(form, "checkBoxGrids").Checked = true;
                Choose(form, DimensionCreationMode.FaceToFace, false);
            });

            Assert.Equal(new double?[] { 14.5, 3, 2.5, 2 }, Assert.Single(Dimensions).Segments.Select(s => s.Value));
        }

        [Fact]
        public void WallCentreLinesAlongTheViewDirectionAreDimensionedInASection()
        {
            var walls = new[] { 0, 7, 15 }.Zip(new[] { 0.6, 0.4, 1 }, (x, w) => RevitModel.Wall(Document, x, 20, x, 30, w)).ToArray();
            Elevation();
            uiApp.Pick(new XYZ(20, 25, 5), walls[0]);

            OpenSettings(form => Choose(form, DimensionCreationMode.CenterLine, false));

            var dimension = Assert.Single(Dimensions);
            Assert.Equal(walls.Reverse().Select(w => w.Id), dimension.References.Cast<Reference>().Select(r => r.ElementId));
            Assert.Equal(new double?[] { 8, 7 }, dimension.Segments.Select(s => s.Value));
        }

        [Fact]
        public void GridsOnWallCentreLinesMeasuredAtTheWallsHeightGiveNoZeroSegments()
        {
            var walls = new[] { 0, 7, 15 }.Select(x => RevitModel.Wall(Document, x, 20, x, 30)).ToArray();
            foreach (var x in new[] { 0, 7, 15 }) RevitModel.Grid(Document, new XYZ(x, 0, 0), XYZ.BasisY);
            Elevation();
            uiApp.Pick(new XYZ(20, 25, 5), walls[0]);

            OpenSettings(form =>
            {
                Find<CheckBox>(form, "checkBoxGrids").Checked = true;
                Find<CheckBox>(form, "checkBoxKilnoti").Checked = true;
                Choose(form, DimensionCreationMode.CenterLine, false);
            });

            Assert.Equal(new double?[] { 8, 7 }, Assert.Single(Dimensions).Segments.Select(s => s.Value));
        }

        [Fact]
        public void GridsAloneGiveTheDimensionBetweenTheGrids()
        {
            RevitModel.Grid(Document, new XYZ(0, 2, 0), XYZ.BasisX);
            RevitModel.Grid(Document, new XYZ(0, 8, 0), XYZ.BasisX);
            uiApp.Pick(new XYZ(10, 15, 0), reference);

            Assert.Equal(Result.Succeeded, OpenSettings(form =>
            {
                Find<DataGridView>(form, "dgCategories").Rows[0].Cells[0].Value = false;
                Find<CheckBox>(form, "checkBoxGrids").Checked = true;
                Find<Button>(form, "buttonOK").PerformClick();
            }));

            Assert.Equal(6, Assert.Single(Dimensions).Value);
        }

        [Fact]
        public void LevelAsReferenceInAnEastElevationGivesAVerticalString()
        {
            var level = Document.Add(new Level { Category = new Category(BuiltInCategory.OST_Levels, "Levels") });
            RevitModel.Wall(Document, 30, 0, 30, 20);
            Document.ActiveView = Document.Add(new Autodesk.Revit.DB.View { ViewType = ViewType.Elevation, ViewDirection = XYZ.BasisX, UpDirection = XYZ.BasisZ });
            uiApp.Pick(new XYZ(30, 5, 15), level);

            InsertFromDefaultSettings();

            var line = (Line)Assert.Single(Dimensions).Curve;
            Assert.True(line.Direction.CrossProduct(XYZ.BasisZ).IsZeroLength());
        }

        [Fact]
        public void ElementHeightOptionReachesAWallAboveTheLevel()
        {
            near.Parameters.Add(new Parameter(BuiltInParameter.WALL_BASE_OFFSET, 2.0));
            ApplicationData.SerializeXml(new FormCategoryShowDataSettings { categories = { (int)BuiltInCategory.OST_Walls }, modes = { DimensionCreationMode.FaceToFace }, kilnoti = true }, FormCategoryShowDataSettings.xmlFileName);
            uiApp.Pick(new XYZ(10, 15, 0), reference);

            InsertFromDefaultSettings();

            Assert.Contains(near.Id, Assert.Single(Dimensions).References.Cast<Reference>().Select(r => r.ElementId));
        }

        [Fact]
        public void CancelOrEscCreatesNothing()
        {
            uiApp.Pick(new XYZ(10, 15, 0), reference);

            Assert.Equal(Result.Cancelled, OpenSettings(form => Find<Button>(form, "buttonCancel").PerformClick()));
            uiApp.ActiveUIDocument.Selection.Picks.Clear();
            Assert.Equal(Result.Cancelled, InsertFromDefaultSettings());

            Assert.Empty(Dimensions);
        }
    }
}
