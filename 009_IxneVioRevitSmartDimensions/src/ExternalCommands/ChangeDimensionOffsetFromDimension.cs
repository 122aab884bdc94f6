using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    // PLACEHOLDER: written by issue 4; replace this body.
    class ChangeDimensionOffsetFromDimension
    {
        public static Result ChangeDimensionOffsetsFromDimension(UIApplication uiApp, ref string message, ElementSet elements)
        {
            throw new System.NotImplementedException();
        }
    }
}
