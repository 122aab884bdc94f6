using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Core;

namespace IxneVio.Revit.SmartDimensions.ExternalCommands
{
    /// <summary>
    /// The user picks a wall; it is dimensioned with the default wall dimensioning preset.
    /// </summary>
    class InsertWallDimensioning
    {
        public static Result InsertWallDimesnion(UIApplication uiApp, ref string message, ElementSet elements)
        {
            Wall wall = Hellper.PickWall(uiApp);
            if (wall == null) return Result.Cancelled;

            Hellper.DimensionWalls(uiApp, new List<Wall> { wall }, null);
            return Result.Succeeded;
        }
    }
}
