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
    }
}
