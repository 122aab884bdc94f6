using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    /// <summary>
    /// Reads elements' locations.
    /// </summary>
    public static partial class LocationUtils
    {
        /// <summary>
        /// The curve of an element located by a curve (a wall's location line), or null.
        /// </summary>
        public static Curve GetLocationCurveCurve(this Element element)
        {
            return (element?.Location as LocationCurve)?.Curve;
        }
    }
}
