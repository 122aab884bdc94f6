using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    public static partial class BoundingBoxUtils
    {
        /// <summary>
        /// The element's box in the view; null when the element is not shown there.
        /// </summary>
        public static BoundingBoxXYZ GetBoundingBox(this Element element, View view)
        {
            return element.get_BoundingBox(view);
        }

        /// <summary>
        /// The box's outline; null for no box.
        /// </summary>
        public static Outline GetOutline(this BoundingBoxXYZ box)
        {
            return box == null ? null : new Outline(box.Min, box.Max);
        }
    }
}
