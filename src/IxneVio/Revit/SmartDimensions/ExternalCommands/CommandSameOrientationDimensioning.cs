using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Core;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    /// <summary>
    /// The user picks a wall; it is dimensioned together with the parallel walls that the default
    /// preset's selecting areas and filters take.
    /// </summary>
    class CommandSameOrientationDimensioning
    {
        public static Result SameOrientationDimensioning(UIApplication uiApp, ref string message, ElementSet elements)
        {
            Wall wall = Hellper.PickWall(uiApp);
            if (wall == null) return Result.Cancelled;

            Hellper.DimensionWalls(uiApp, Hellper.GetWallsBySettings(uiApp, wall), null);
            return Result.Succeeded;
        }
    }
}
