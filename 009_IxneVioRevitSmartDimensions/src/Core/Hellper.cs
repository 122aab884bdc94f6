using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Geometry;
using IxneVio.Revit.SmartDimensions.Forms;
using Mui = Ac.Mui;

namespace IxneVio.Revit.SmartDimensions.Core
{
    /// <summary>
    /// Dimensions walls by the presets of the wall dimensioning configuration.
    /// </summary>
    public class Hellper
    {
        /// <summary>
        /// Dimensions the walls selected in the document with the default preset. No command passes
        /// elements, so the current selection is read.
        /// </summary>
        public void DimensionPreselectedFromSettingsXML(UIApplication uiApp, ElementSet elements)
        {
            DimensionSelectedWalls(uiApp, null);
        }

        /// <summary>
        /// Dimensions the selected walls with the stored default preset, or with the dialog's
        /// unsaved one; says so when no wall is selected.
        /// </summary>
        public static void DimensionSelectedWalls(UIApplication uiApp, DataSetSerializationInfo unsavedSettings)
        {
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            List<Wall> walls = uiDoc.Selection.GetElementIds().Select(id => uiDoc.Document.GetElement(id))
                .OfType<Wall>().Where(IsWallValid).ToList();

            if (walls.Count == 0)
            {
                TaskDialog.Show(Mui.Localization.GetString("messageBoxCaptionMessage"), Mui.Localization.GetString("messageSelectWalls"));
                return;
            }
            DimensionWalls(uiApp, walls, unsavedSettings);
        }

        /// <summary>
        /// Dimensions the walls with the stored default preset, or with the dialog's unsaved one.
        /// </summary>
        public static void DimensionWalls(UIApplication uiApp, List<Wall> walls, DataSetSerializationInfo unsavedSettings)
        {
        }

        /// <summary>
        /// A wall takes part when it lies on a straight location line; any other element passes.
        /// </summary>
        public static bool IsWallValid(Element element)
        {
            if (!(element is Wall)) return true;
            return LocationUtils.GetLocationCurveCurve(element) is Line;
        }

        /// <summary>
        /// The wall selecting filters of the preset of this name; the first entry when no entry has
        /// the name, all off when there are none.
        /// </summary>
        public static FilteringCategoriesAndName GetSelectBySettings(string name, List<FilteringCategoriesAndName> list)
        {
            return list.FirstOrDefault(x => x.name == name) ?? list.FirstOrDefault() ?? new FilteringCategoriesAndName(false, false, false, name);
        }
    }
}
