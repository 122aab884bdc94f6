using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    /// <summary>
    /// Line construction that does not throw for a too-short bound line.
    /// </summary>
    public static partial class LineUtils
    {
        /// <summary>Returns null when the two points are too close for a line.</summary>
        public static Line NewLineBound(XYZ start, XYZ end)
        {
            if (start == null || end == null || start.DistanceTo(end) < 0.00256)
                return null;
            return Line.CreateBound(start, end);
        }

        public static Line NewLineUnbound(XYZ origin, XYZ direction)
        {
            return Line.CreateUnbound(origin, direction);
        }
    }
}
