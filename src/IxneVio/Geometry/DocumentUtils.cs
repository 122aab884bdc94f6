using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    public static partial class DocumentUtils
    {
        public static void DeleteElement(Document doc, Element element)
        {
            doc.Delete(element.Id);
        }
    }
}
