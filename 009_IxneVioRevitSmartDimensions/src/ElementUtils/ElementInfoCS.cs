using Autodesk.Revit.DB;

namespace IxneVio.ElementUtils
{
    /// <summary>
    /// Information about one element.
    /// </summary>
    public class ElementInfoCS
    {
        public Element Element;

        public ElementInfoCS(Element element)
        {
            Element = element;
        }
    }
}
