using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SmartDimensions.Tests
{
    /// <summary>A stand-in model for the tests: a level at 0 with its plan view, and walls on it.</summary>
    class StandInModel
    {
        public readonly Document Document = new Document();
        public readonly UIApplication UiApp = new UIApplication(new Application());
        public readonly Level Level;

        public StandInModel()
        {
            Level = Document.Add(new Level { Name = "Level 1", Category = new Category(BuiltInCategory.OST_Levels, "Levels") });
            Document.ActiveView = Document.Add(new ViewPlan { Name = "Level 1", GenLevel = Level });
            UiApp.ActiveUIDocument = new UIDocument(Document);
        }

        public Wall Wall(double x0, double y0, double x1, double y1, double width = 1) =>
            Document.Add(new Wall
            {
                Location = new LocationCurve(Line.CreateBound(new XYZ(x0, y0, 0), new XYZ(x1, y1, 0))),
                Width = width, LevelId = Level.Id, Category = new Category(BuiltInCategory.OST_Walls, "Walls")
            });

        public void Pick(params object[] picks)
        {
            foreach (var pick in picks) UiApp.ActiveUIDocument.Selection.Picks.Enqueue(pick);
        }
    }
}
