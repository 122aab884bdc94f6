using IxneVio.Geometry;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// The add-in's name for the face intersections of IntersectionUtils.
    /// </summary>
    public class PointAndElement : IntersectionUtils
    {
    }
}
