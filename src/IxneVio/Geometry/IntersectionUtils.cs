using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace IxneVio.Geometry
{
    /// <summary>
    /// Where a line crosses the faces of an element's solids.
    /// </summary>
    public class IntersectionUtils
    {
        /// <summary>
        /// Returns the crossing points ordered from the line's start; faces is replaced by the
        /// crossed faces in the same order, so faces[n] is the face at point n.
        /// </summary>
        public static List<XYZ> FindIntersectionsMethod(Curve line, Element element, ref List<Face> faces, UIApplication uiApp, Options options = null)
        {
            List<KeyValuePair<XYZ, Face>> found = new List<KeyValuePair<XYZ, Face>>();
            if (options == null)
            {
                options = uiApp.Application.Create.NewGeometryOptions();
                options.ComputeReferences = true;
            }
            GeometryElement geometry = line == null ? null : element.get_Geometry(options);
            if (geometry != null)
                CollectIntersections(line, geometry, found);
            found = found.OrderBy(x => x.Key.DistanceTo(line.GetEndPoint(0))).ToList();
            faces = found.Select(x => x.Value).ToList();
            return found.Select(x => x.Key).ToList();
        }

        static void CollectIntersections(Curve line, GeometryElement geometry, List<KeyValuePair<XYZ, Face>> found)
        {
            foreach (GeometryObject geometryObject in geometry)
            {
                if (geometryObject is GeometryInstance instance)
                    CollectIntersections(line, instance.GetInstanceGeometry(), found);
                if (!(geometryObject is Solid solid))
                    continue;
                foreach (Face face in solid.Faces)
                {
                    IntersectionResultArray results;
                    if (face.Intersect(line, out results) == SetComparisonResult.Overlap)
                        foreach (IntersectionResult result in results)
                            found.Add(new KeyValuePair<XYZ, Face>(result.XYZPoint, face));
                }
            }
        }
    }
}
