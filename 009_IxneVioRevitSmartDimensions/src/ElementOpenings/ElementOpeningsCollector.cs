using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using IxneVio.Revit.SmartDimensions.Forms;

namespace IxneVio.Revit.SmartDimensions.ElementOpenings
{
    /// <summary>
    /// The doors and windows of a wall as dimension references.
    /// </summary>
    public static class ElementOpeningsCollector
    {
        public static List<DimensionedElement> wallsDimensionedByOpenings(Wall wall, bool center, bool sides, View view) { throw new NotImplementedException(); }
        public static List<DimensionedElement> SyncDimensionedElementByOpenings(List<DimensionedElement> wallElements, List<DimensionedElement> openings, Wall wall, View view) { throw new NotImplementedException(); }
    }
}
