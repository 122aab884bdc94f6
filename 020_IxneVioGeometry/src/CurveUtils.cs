using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    /// <summary>
    /// Curve helpers.
    /// </summary>
    public static partial class CurveUtils
    {
        /// <summary>The end point (0 or 1) of a bound curve; an unbound line gives its origin.</summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            if (!curve.IsBound && curve is Line line)
                return line.Origin;
            return curve.GetEndPoint(index);
        }
    }
}
