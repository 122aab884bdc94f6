using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace IxneVio.ElementUtils.SelectionFilter
{
    /// <summary>
    /// Lets only elements of one category be picked.
    /// </summary>
    public class ElementCategoryFilter : ISelectionFilter
    {
        BuiltInCategory _category;

        public ElementCategoryFilter(BuiltInCategory category)
        {
            _category = category;
        }

        public bool AllowElement(Element element)
        {
            return element != null && element.Category != null && element.Category.Id.IntegerValue == (int)_category;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return false;
        }
    }
}
