using Autodesk.Revit.DB;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// A point on the measuring line and the reference found there.
    /// </summary>
    public class PointAndReference
    {
        public XYZ Point;
        public Reference ReferenceAPI;

        public PointAndReference(XYZ point, Reference reference)
        {
            Point = point;
            ReferenceAPI = reference;
        }
    }
}
