using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    public static partial class CurveUtils
    {
        /// <summary>
        /// The start (0) or end (1) point of a bound curve.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
