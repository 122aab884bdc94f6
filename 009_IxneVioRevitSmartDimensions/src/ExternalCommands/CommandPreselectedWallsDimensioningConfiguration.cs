using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    // PLACEHOLDER: written by issue 6; replace this body.
    class CommandPreselectedWallsDimensioningConfiguration
    {
        public static Result PreselectedWallsDimensioningConfiguration(UIApplication uiApp, ref string message, ElementSet elements)
        {
            throw new System.NotImplementedException();
        }
    }
}
