using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Core;
using IxneVio.Revit.SmartDimensions.Forms;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    /// <summary>
    /// Shows the wall dimensioning configuration; Insert Dimension dimensions the selected walls with
    /// the preset as the dialog holds it.
    /// </summary>
    class CommandPreselectedWallsDimensioningConfiguration
    {
        public static Result PreselectedWallsDimensioningConfiguration(UIApplication uiApp, ref string message, ElementSet elements)
        {
            WallDimensioningConfigurationForm form = new WallDimensioningConfigurationForm { uiApp = uiApp };
            if (form.ShowDialog() == DialogResult.OK && form.ExitCode == "autoSelect")
            {
                Hellper.DimensionSelectedWalls(uiApp, form.dataSSIAuto);
            }
            return Result.Succeeded;
        }
    }
}
