using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace IxneVio.Geometry.Comparers
{
    /// <summary>
    /// Treats points as equal when their coordinates agree within the Revit API's default
    /// tolerance.
    /// </summary>
    public class XYZIEqualityComparer : IEqualityComparer<XYZ>
    {
        public bool Equals(XYZ b1, XYZ b2)
        {
            if (b1.IsAlmostEqualTo(b2)) { return true; }
            return false;
        }

        public int GetHashCode(XYZ bx)
        {
            // Points equal within tolerance must share a hash, so all share one.
            return 0;
        }
    }
}
