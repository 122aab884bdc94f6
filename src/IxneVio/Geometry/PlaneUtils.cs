using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    public static partial class PlaneUtils
    {
        public static Plane NewPlane(XYZ normal, XYZ origin)
        {
            return Plane.CreateByNormalAndOrigin(normal, origin);
        }

        public static Plane NewPlane(Autodesk.Revit.Creation.Application app, XYZ normal, XYZ origin)
        {
            return app.NewPlane(normal, origin);
        }

        public static SketchPlane NewSketchPlane(Document doc, Plane plane)
        {
            return SketchPlane.Create(doc, plane);
        }
    }
}
