using Autodesk.Revit.DB;

namespace IxneVio.Revit.SmartDimensions.Common
{
  public static class Utils
  {
    /// <summary>
    /// The unit direction of a linear dimension's line.
    /// </summary>
    public static XYZ GetDimensionDirectionVec(Dimension dimension)
    {
      return (dimension.Curve as Line).Direction;
    }
  }
}
