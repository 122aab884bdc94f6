using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Core;
using Xunit;

namespace SmartDimensions.Tests
{
    /// <summary>
    /// Walls dimensioned by the presets: preselected walls, same-orientation walls and the
    /// configuration dialog's Insert Dimension, behind the licence.
    /// </summary>
    public class WallDimensioningTests
    {
        [Fact]
        public void NoSelectionCreatesNothingAndSaysSo()
        {
            var model = new StandInModel();
            model.Wall(0, 0, 20, 0);
            int count = model.Document.Elements.Count();
            TaskDialog.Shown.Clear();
            string message = "";

            PreselectedWallsDimensioning.Execute(model.UiApp, ref message, null);

            Assert.Equal(count, model.Document.Elements.Count());
            Assert.Contains(TaskDialog.Shown, s => s.EndsWith(Ac.Mui.Localization.GetString("messageSelectWalls")));
        }
    }
}
