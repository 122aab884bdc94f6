using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    // PLACEHOLDER: written by issue 4; replace this body.
    class ChangeDimensionOffset
    {
        public static Result ChangeDimensionOffsets(UIApplication uiApp, ref string message, ElementSet elements)
        {
            throw new System.NotImplementedException();
        }
    }
}
