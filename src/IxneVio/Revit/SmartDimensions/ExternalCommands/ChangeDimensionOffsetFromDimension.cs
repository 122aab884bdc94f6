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
    class ChangeDimensionOffsetFromDimension
    {
        /// <summary>
        /// The user picks the reference dimension (among the preselected ones when there are
        /// several), then dimensions parallel to it: their lines move onto the reference's line.
        /// </summary>
        public static Result ChangeDimensionOffsetsFromDimension(UIApplication uiApp, ref string message, ElementSet elements)
        {
            List<Dimension> preselected = SelectionUtilsSmartDimension.GetUserSelectedDimensions(uiApp);
            ISelectionFilter fl = preselected.Count > 1 ? new PredefinedElementFilter(preselected.Select(x => x.Id).ToList()) : new DimensionLineSelectionFilter();
            Dimension reference = SelectionUtils.PromptUserToSelectInModel(uiApp, ObjectType.Element, fl, Localization.GetString("messagePickReferenceDimension"), true) as Dimension;
            if (reference == null || !Core.DimensionJoininingManager.IsLinear(reference))
                return Result.Cancelled;

            List<Dimension> dimensions = ChangeDimensionOffset.PickParallelDimensions(uiApp, new List<Dimension> { reference }.Concat(preselected.Where(x => x.Id != reference.Id)).ToList());
            ChangeDimensionOffset.MoveDimensionLines(uiApp.ActiveUIDocument.Document, dimensions, reference.Curve.Evaluate(0, false), Localization.GetString("commandChangeDimensionOffsetFromDimension"));
            return Result.Succeeded;
        }
    }
}
