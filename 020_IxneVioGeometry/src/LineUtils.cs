using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    public static partial class LineUtils
    {
        /// <summary>
        /// A bound line between the points, or null when they are too close for Revit to make one.
        /// </summary>
        public static Line NewLineBound(XYZ start, XYZ end)
        {
            try
            {
                return Line.CreateBound(start, end);
            }
            catch (Autodesk.Revit.Exceptions.ArgumentsInconsistentException)
            {
                return null;
            }
        }

        /// <summary>
        /// An unbound line through the point along the direction.
        /// </summary>
        public static Line NewLineUnbound(XYZ origin, XYZ direction)
        {
            return Line.CreateUnbound(origin, direction);
        }
    }
}
