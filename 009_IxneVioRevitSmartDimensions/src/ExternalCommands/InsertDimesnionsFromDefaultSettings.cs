using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    // PLACEHOLDER: written by issue 5; replace this body.
    class InsertDimesnionsFromDefaultSettings
    {
        public static Result InsertDimesnionsUsingDefaultSettings(UIApplication uiApp, ref string message, ElementSet elements)
        {
            throw new System.NotImplementedException();
        }
    }
}
