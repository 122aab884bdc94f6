using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace IxneVio.Revit.Extentions.Common.Utils
{
    /// <summary>
    /// Lets only elements of the given built-in categories be picked.
    /// </summary>
    public class DimensionSelectionFilter : ISelectionFilter
    {
        private List<int> filterCategories = new List<int>();

        public void setFilterCategories(List<int> categories)
        {
            filterCategories = categories;
        }

        public bool AllowElement(Element elem)
        {
            return elem != null && elem.Category != null && filterCategories.Contains(elem.Category.Id.IntegerValue);
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
    }
}
