/*
 * Returns a Revit document's elements for a type fixed at construction, handing that type to the
 * GetElementsOfCategoryClass extension on every Provide call.
 */
using IxneVio.Common.ValueProviders.Interfaces;
using IxneVio.ElementUtils;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace IxneVio.BimCore.Services.ElementProviders
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        private Type _type;

        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }

        public List<Element> Provide(Document doc)
        {
            // Each call queries the document anew; nothing is cached between calls.
            return doc.GetElementsOfCategoryClass(_type);
        }
    }
}
