/*
 * Revit selection filter that accepts elements placed along a curve whose direction matches a
 * given vector, ignoring sign. AllowElement derives the direction from the curve's end points.
 * With no vector set, every curve-located element passes, and references are never allowed.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace IxneVio.Revit.SmartDimensions.Common.Filters
{
  public class ElementLocationVectorEqualSelectionFilter : ISelectionFilter
  {
    XYZ _dimensionDirectionVec;

    public ElementLocationVectorEqualSelectionFilter()
    {

    }
    public ElementLocationVectorEqualSelectionFilter(XYZ dimDirVec)
    {
      _dimensionDirectionVec = dimDirVec;
    }
    public bool AllowElement(Element element)
    {
      if (element != null && element.Category != null && element.Location != null && element.Location is LocationCurve)
      {
        // The direction is end point 1 minus end point 0, normalized. A wall from (0,0,0) to
        // (10,0,0) gives (1,0,0), so a stored (-1,0,0) also accepts it; for an arc this is the
        // chord direction.
        XYZ curveDirection = IxneVio.Geometry.CurveUtils.GetEndPoint((element.Location as LocationCurve).Curve, 1).Subtract(IxneVio.Geometry.CurveUtils.GetEndPoint((element.Location as LocationCurve).Curve, 0)).Normalize();
        if (_dimensionDirectionVec == null)
        {
          return true;
        }
        if (_dimensionDirectionVec.IsAlmostEqualTo(curveDirection) || _dimensionDirectionVec.IsAlmostEqualTo(curveDirection.Negate()))
        {
          return true;
        }
      }
      return false;
    }
    private bool IsDimensionDirectionVectorAllowed(Dimension dimension)
    {
      if (dimension != null)
      {
        XYZ dimensionDirectionVec = Utils.GetDimensionDirectionVec(dimension);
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
