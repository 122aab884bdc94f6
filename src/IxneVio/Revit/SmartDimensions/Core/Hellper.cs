using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Geometry;
using IxneVio.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;
using IxneVio.Revit.SmartDimensions.Common.Filters;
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
        /// unsaved one, each group of parallel walls as its own run; says so when no wall is selected.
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
            foreach (var run in walls.GroupBy(w => (Line)LocationUtils.GetLocationCurveCurve(w), new ParallelLinesDirectionEqualityComparer()))
                DimensionWalls(uiApp, run.ToList(), unsavedSettings);
        }

        /// <summary>
        /// Dimensions the walls with the stored default preset, or with the dialog's unsaved one.
        /// </summary>
        public static void DimensionWalls(UIApplication uiApp, List<Wall> walls, DataSetSerializationInfo unsavedSettings)
        {
            FormCategoryShowDataForm._startPoint = null;
            FormCategoryShowDataForm._endPoint = null;
            using (FormCategoryShowDataForm form = new FormCategoryShowDataForm(uiApp) { multipleWallList = walls })
            {
                form.MultipleWallsDimensionigFromXML(new Dictionary<ElementId, DimensionCreationMode>(), false, 0, false, false, false, unsavedSettings);
            }
        }

        /// <summary>
        /// The wall the user picks, or null when the user presses Esc or picks a wall that is not
        /// straight (as preselected walls are taken).
        /// </summary>
        public static Wall PickWall(UIApplication uiApp)
        {
            try
            {
                Wall wall = WallDimensioningConfigurationForm.PromptUserToSelectWall(uiApp);
                return IsWallValid(wall) ? wall : null;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return null;
            }
        }

        /// <summary>
        /// The walls of the active view that run parallel to the picked one inside the default
        /// preset's selecting area (the parallel area across the wall, the perpendicular area beyond
        /// its ends) and pass its filters: same orientation, function or type; the picked one first.
        /// </summary>
        public static List<Wall> GetWallsBySettings(UIApplication uiApp, Wall picked)
        {
            DataSetSerializationInfo settings = ReadSettings(uiApp);
            string name = settings.DefaultTableName;
            FilteringCategoriesAndName filters = GetSelectBySettings(name, settings.filteringCategoriesAndName);
            double parallelArea = double.Parse(settings.Ds.Tables[name].Namespace, System.Globalization.CultureInfo.InvariantCulture);
            double perpendicularArea = WallDimensioningConfigurationForm.GetByNameWidth(name, settings.selectingWidth).selectingWidth;

            Document doc = picked.Document;
            Line line = (Line)LocationUtils.GetLocationCurveCurve(picked);
            ElementLocationVectorEqualSelectionFilter parallel = new ElementLocationVectorEqualSelectionFilter(line.Direction);

            return new FilteredElementCollector(doc, doc.ActiveView.Id).OfClass(typeof(Wall)).Cast<Wall>()
                .Where(w => IsWallValid(w) && parallel.AllowElement(w))
                .Where(w =>
                {
                    XYZ middle = LocationUtils.GetLocationCurveCurve(w).Evaluate(0.5, true);
                    double along = (middle - line.Origin).DotProduct(line.Direction);
                    double beyondEnds = System.Math.Max(0, System.Math.Max(-along, along - line.Length));
                    return line.Origin.Add(line.Direction * along).DistanceTo(middle) <= parallelArea && beyondEnds <= perpendicularArea;
                })
                .Where(w => !filters.architectural || w.Orientation.IsAlmostEqualTo(picked.Orientation))
                .Where(w => !filters.mechanical || Function(w) == Function(picked))
                .Where(w => !filters.structural || w.GetTypeId() == picked.GetTypeId())
                .OrderBy(w => w.Id != picked.Id).ToList();
        }

        static int Function(Wall wall)
        {
            return wall.Document.GetElement(wall.GetTypeId())?.get_Parameter(BuiltInParameter.FUNCTION_PARAM)?.AsInteger() ?? -1;
        }

        /// <summary>
        /// The presets file; the default presets are written first when there is none.
        /// </summary>
        static DataSetSerializationInfo ReadSettings(UIApplication uiApp)
        {
            DataSetSerializationInfo settings = (DataSetSerializationInfo)AppDomainUtils.ApplicationData.DeserializeXml(
                typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);
            if (settings != null) return settings;
            WallDimensioningConfigurationForm.InitializeDefaultConfiguration(uiApp);
            return (DataSetSerializationInfo)AppDomainUtils.ApplicationData.DeserializeXml(
                typeof(DataSetSerializationInfo), PreselectedWallDimensioningXML.xmlFileName, true);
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
        /// the name.
        /// </summary>
        public static FilteringCategoriesAndName GetSelectBySettings(string name, List<FilteringCategoriesAndName> list)
        {
            return WallDimensioningConfigurationForm.GetByName(name, list);
        }
    }
}
