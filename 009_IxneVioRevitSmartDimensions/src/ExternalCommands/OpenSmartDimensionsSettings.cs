using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    // PLACEHOLDER: written by issue 5; replace this body.
    class OpenSmartDimensionsSettings
    {
        public static Result OpenSmartDimensionsSettingsForm(UIApplication uiApp, ref string message, ElementSet elements)
        {
            throw new System.NotImplementedException();
        }
    }
}
