using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    public static partial class LineUtils
    {
        /// <summary>
        /// True when both lines start and end at the same points, within Revit's tolerance.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0))
                && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
        }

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
