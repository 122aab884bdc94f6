using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// One element to dimension: its id, its category and the points where the measuring line
    /// meets it, each with the reference the dimension is attached to.
    /// </summary>
    public class DimensionedElement
    {
        public ElementId ElementId;
        public ElementId CategoryId;
        public List<PointAndReference> PointAndReference = new List<PointAndReference>();

        public DimensionedElement(ElementId elementId, ElementId categoryId)
        {
            ElementId = elementId;
            CategoryId = categoryId;
        }

        public void AddPointAndReference(XYZ point, Reference reference, object tag = null)
        {
            PointAndReference.Add(new PointAndReference(point, reference));
        }
    }
}
