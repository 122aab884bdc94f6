using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Forms;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    /// <summary>
    /// Picks the point and the reference element and dimensions them with the stored default
    /// settings, without showing the dialog.
    /// </summary>
    public class InsertDimesnionsFromDefaultSettings
    {
        public static Result InsertDimesnionsUsingDefaultSettings(UIApplication uiApp, ref string message, ElementSet elements)
        {
            using (FormCategoryShowDataForm form = new FormCategoryShowDataForm(uiApp))
                return form.PickPointAndElementAndDimension();
        }
    }
}
