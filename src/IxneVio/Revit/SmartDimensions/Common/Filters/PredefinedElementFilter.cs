/*
 * Revit selection filter that allows picking only elements from a list fixed at construction,
 * given either as elements or as element ids. Matching is by ElementId, and references are never
 * allowed.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace IxneVio.Revit.SmartDimensions.Common.Filters
{
  public class PredefinedElementFilter : ISelectionFilter
  {
    private List<Element> _allowedElements;
    private List<ElementId> _allowedElementsIds;
    public PredefinedElementFilter(List<Element> allowedElements)
    {
      _allowedElements = allowedElements;
    }

    public PredefinedElementFilter(List<ElementId> allowedElementsIds)
    {
      _allowedElementsIds = allowedElementsIds;
    }

    public bool AllowElement(Element element)
    {
      if (element != null && element.Category != null && IsElementAllowed(element))
      {
        return true;
      }
      return false;
    }
    private bool IsElementAllowed(Element element)
    {
      // The element list is used when it is set. If a null list was passed to either constructor,
      // both fields stay null and every element is rejected, just as with an empty list.
      if (_allowedElements != null)
      {
        return _allowedElements.Any(x => x.Id == element.Id);
      }
      else if (_allowedElementsIds != null)
      {
        return _allowedElementsIds.Any(x => x == element.Id);
      }
      return false;

    }

    public bool AllowReference(Reference refer, XYZ point)
    {
      return false;
    }

  }
}
