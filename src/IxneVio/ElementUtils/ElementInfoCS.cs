using Autodesk.Revit.DB;

namespace IxneVio.ElementUtils
{
    /// <summary>
    /// Information about one element (its callers only make it).
    /// </summary>
    public class ElementInfoCS
    {
        public ElementInfoCS(Element element)
        {
        }
    }
}
