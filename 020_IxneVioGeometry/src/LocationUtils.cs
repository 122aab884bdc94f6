using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    /// <summary>
    /// Element location helpers.
    /// </summary>
    public static partial class LocationUtils
    {
        /// <summary>The element's location curve, or null when it is not located by a curve.</summary>
        public static Curve GetLocationCurveCurve(this Element element)
        {
            return (element?.Location as LocationCurve)?.Curve;
        }
    }
}
