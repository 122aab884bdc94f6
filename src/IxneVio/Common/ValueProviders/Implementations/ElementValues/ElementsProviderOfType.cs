/*
 * Returns a list of Revit document elements by passing a type, fixed at construction, to a
 * collector helper.
 */
using System;
using System.Collections.Generic;
using IxneVio.Common.ValueProviders.Interfaces;
using IxneVio.ElementUtils;
using Autodesk.Revit.DB;

namespace IxneVio.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType:IValueProvider<Document, List<Element>>
    {
        /// <summary>
        /// The constructor sets this once, and every Provide call reuses it.
        /// </summary>
        private Type _type;

        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }
        
        public List<Element> Provide(Document doc)
        {
            // Nothing is cached, so each call queries the document again.
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
