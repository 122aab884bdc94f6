using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace IxneVio.ElementUtils
{
    public static partial class SelectionUtils
    {
        /// <summary>
        /// The point the user picks, or null when the user presses Esc.
        /// </summary>
        public static XYZ PromptUserToPickPoint(UIDocument uidoc, string prompt, ObjectSnapTypes snapTypes)
        {
            try
            {
                return uidoc.Selection.PickPoint(snapTypes, prompt);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return null;
            }
        }

        /// <summary>
        /// The element the user picks through the filter. On Esc it gives null when nullOnCancel is
        /// set, else the cancel goes on to the caller.
        /// </summary>
        public static Element PromptUserToSelectInModel(UIApplication uiApp, ObjectType objectType, ISelectionFilter filter, string prompt, bool nullOnCancel)
        {
            try
            {
                return uiApp.ActiveUIDocument.Document.GetElement(uiApp.ActiveUIDocument.Selection.PickObject(objectType, filter, prompt));
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException) when (nullOnCancel)
            {
                return null;
            }
        }
    }
}
