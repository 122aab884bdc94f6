/*
 * Static helpers that test whether two points agree in one coordinate within the tolerance of
 * Revit's IsAlmostEqualTo.
 */
using Autodesk.Revit.DB;

namespace IxneVio.Revit.SmartDimensions.Common
{
  class GeometryHellper
  {

    /// <summary>
    /// Each method copies one coordinate into otherwise zero vectors before comparing. For example,
    /// (1,5,0) and (1,-3,2) give true for X and false for Y and Z.
    /// </summary>
    public static bool IsXEqual(XYZ _startPoint, XYZ _endPoint)
    {
      var startPointVec = new XYZ(_startPoint.X, 0, 0);
      var endPointVec = new XYZ(_endPoint.X, 0, 0);

      if (startPointVec.IsAlmostEqualTo(endPointVec))
      {
        return true;
      }
      return false;
    }
    public static bool IsYEqual(XYZ _startPoint, XYZ _endPoint)
    {
      var startPointVec = new XYZ(0, _startPoint.Y, 0);
      var endPointVec = new XYZ(0, _endPoint.Y, 0);

      if (startPointVec.IsAlmostEqualTo(endPointVec))
      {
        return true;
      }
      return false;
    }
    public static bool IsZEqual(XYZ _startPoint, XYZ _endPoint)
    {
      var startPointVec = new XYZ(0, 0, _startPoint.Z);
      var endPointVec = new XYZ(0, 0, _endPoint.Z);

      if (startPointVec.IsAlmostEqualTo(endPointVec))
      {
        return true;
      }
      return false;
    }
  }
}
