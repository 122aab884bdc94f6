/*
 * Revit selection filter that accepts only dimension elements and, when a direction is given, only
 * those parallel to it. AllowElement checks the category and hands the direction test to
 * IsDimensionDirectionVectorAllowed. AllowReference always refuses, so only whole elements can be
 * picked.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace IxneVio.Revit.SmartDimensions.Common.Filters
{
  public class DimensionLineSelectionFilter : ISelectionFilter
  {
    /// <summary>
    /// Null when the parameterless constructor is used, which turns the direction test off.
    /// </summary>
    XYZ _dimensionDirectionVec;

    public DimensionLineSelectionFilter()
    {

    }
    public DimensionLineSelectionFilter(XYZ dimDirVec)
    {
      _dimensionDirectionVec = dimDirVec;
    }
    public bool AllowElement(Element element)
    {
      if (element != null && element.Category != null && element.Category.Id.IntegerValue == (int)BuiltInCategory.OST_DimLines)
      {
        if(_dimensionDirectionVec == null)
        {
          return true;
        }
      if (IsDimensionDirectionVectorAllowed(element as Dimension))
        {
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// A null or non-linear dimension is rejected. This is reached only when a direction was supplied, so
    /// _dimensionDirectionVec is not null here.
    /// </summary>
    private bool IsDimensionDirectionVectorAllowed(Dimension dimension)
    {
      if(dimension != null && !dimension.Curve.IsCyclic)
      { 
      XYZ dimensionDirectionVec = Utils.GetDimensionDirectionVec(dimension);
      // The sign of the direction is ignored. With (1,0,0) stored, a dimension along (-1,0,0)
      // passes and one along (0,1,0) fails.
      if (_dimensionDirectionVec.IsAlmostEqualTo(dimensionDirectionVec) || _dimensionDirectionVec.IsAlmostEqualTo(dimensionDirectionVec.Negate()))
        {
          return true;
        }
      }

      return false;
    }

    public bool AllowReference(Reference refer, XYZ point)
    {
      return false;
    }

  }
}
