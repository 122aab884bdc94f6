using Autodesk.Revit.DB;

namespace IxneVio.Geometry
{
    /// <summary>
    /// Document helpers.
    /// </summary>
    public static partial class DocumentUtils
    {
        /// <summary>Deletes the element when there is one.</summary>
        public static void DeleteElement(Document document, Element element)
        {
            if (element != null)
                document.Delete(element.Id);
        }
    }
}
