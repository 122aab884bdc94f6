using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Forms;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    /// <summary>
    /// Shows the settings dialog; on OK its choices become the stored default settings and the
    /// point and the reference element are picked and dimensioned with them.
    /// </summary>
    public class OpenSmartDimensionsSettings
    {
        public static Result OpenSmartDimensionsSettingsForm(UIApplication uiApp, ref string message, ElementSet elements)
        {
            using (FormCategoryShowDataForm form = new FormCategoryShowDataForm(uiApp))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return Result.Cancelled;
                return form.PickPointAndElementAndDimension();
            }
        }
    }
}
