using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    public static class XYZUtils
    {
        /// <summary>
        /// True when the points are the same within Revit's tolerance.
        /// </summary>
        public static bool IsTwoPointsEqual(this XYZ point1, XYZ point2)
        {
            return point1.IsAlmostEqualTo(point2);
        }
    }
}
