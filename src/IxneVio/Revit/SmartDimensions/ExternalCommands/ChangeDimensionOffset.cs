using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using Ac.Mui;
using IxneVio.ElementUtils;
using IxneVio.Revit.SmartDimensions.Common;
using IxneVio.Revit.SmartDimensions.Common.Filters;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    class ChangeDimensionOffset
    {
        /// <summary>
        /// The user picks dimensions (the preselected ones count), then a point: each dimension line
        /// moves across its direction so that it runs through the point.
        /// </summary>
        public static Result ChangeDimensionOffsets(UIApplication uiApp, ref string message, ElementSet elements)
        {
            List<Dimension> dimensions = PickParallelDimensions(uiApp, SelectionUtilsSmartDimension.GetUserSelectedDimensions(uiApp));
            XYZ point = dimensions.Count == 0 ? null : SelectionUtils.PromptUserToPickPoint(uiApp.ActiveUIDocument, Localization.GetString("messagePickDimensionLinePoint"), ObjectSnapTypes.None);
            if (point == null)
                return Result.Cancelled;

            MoveDimensionLines(uiApp.ActiveUIDocument.Document, dimensions, point, Localization.GetString("commandChangeDimensionOffset"));
            return Result.Succeeded;
        }

        /// <summary>
        /// Takes the given dimensions, then adds picked ones until the user presses Esc; once there
        /// is one, only linear dimensions parallel to the first are taken.
        /// </summary>
        internal static List<Dimension> PickParallelDimensions(UIApplication uiApp, List<Dimension> given)
        {
            List<Dimension> dimensions = new List<Dimension>();
            given.ForEach(d => Take(dimensions, d));
            while (true)
            {
                try
                {
                    Reference refe = uiApp.ActiveUIDocument.Selection.PickObject(ObjectType.Element, Filter(dimensions), Localization.GetString("messagePickDimension"));
                    Take(dimensions, uiApp.ActiveUIDocument.Document.GetElement(refe) as Dimension);
                }
                catch (System.Exception)
                {
                    return dimensions;
                }
            }
        }

        static ISelectionFilter Filter(List<Dimension> dimensions) => dimensions.Count == 0 ? new DimensionLineSelectionFilter() : new DimensionLineSelectionFilter(Utils.GetDimensionDirectionVec(dimensions[0]));

        static void Take(List<Dimension> dimensions, Dimension d)
        {
            if (Core.DimensionJoininingManager.IsLinear(d) && Filter(dimensions).AllowElement(d) && !dimensions.Any(x => x.Id == d.Id))
                dimensions.Add(d);
        }

        /// <summary>
        /// The line moves in the view plane, across its own direction (in elevations and sections
        /// too: the dock menu offers the command in every view).
        /// </summary>
        internal static void MoveDimensionLines(Document doc, List<Dimension> dimensions, XYZ point, string transactionName)
        {
            using (Transaction t = new Transaction(doc, transactionName))
            {
                t.Start();
                foreach (Dimension d in dimensions)
                {
                    XYZ across = Utils.GetDimensionDirectionVec(d).CrossProduct(doc.ActiveView.ViewDirection).Normalize();
                    ElementTransformUtils.MoveElement(doc, d.Id, across * (point - d.Curve.Evaluate(0, false)).DotProduct(across));
                }
                t.Commit();
            }
        }
    }
}
