using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    public static partial class ProjectionUtils
    {
        /// <summary>
        /// The foot of the perpendicular from the point to the plane.
        /// </summary>
        public static XYZ PointProjectionOnPlane(Plane plane, XYZ point)
        {
            return point - plane.Normal * (point - plane.Origin).DotProduct(plane.Normal);
        }
    }
}
