using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    /// <summary>
    /// Draws helper geometry into the model.
    /// </summary>
    public static partial class DrawUtils
    {
        /// <summary>Draws the line as a model line on a plane that contains it.</summary>
        public static ModelCurve DrawLine(Document document, Line line)
        {
            XYZ direction = (line.GetEndPoint(1) - line.GetEndPoint(0)).Normalize();
            XYZ normal = direction.CrossProduct(XYZ.BasisZ);
            if (normal.IsZeroLength())
                normal = direction.CrossProduct(XYZ.BasisX);
            SketchPlane sketchPlane = SketchPlane.Create(document, Plane.CreateByNormalAndOrigin(normal.Normalize(), line.GetEndPoint(0)));
            return document.Create.NewModelCurve(line, sketchPlane);
        }
    }
}
