using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace IxneVio.ElementUtils
{
    public static partial class CollectorUtils
    {
        /// <summary>
        /// Every element of the document that is of the given element class.
        /// </summary>
        public static List<Element> GetElementsOfCategoryClass(this Document doc, Type type)
        {
            return new FilteredElementCollector(doc).OfClass(type).ToElements().ToList();
        }
    }
}
