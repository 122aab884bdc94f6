/*
 * Lets Revit lines act as keys in hashed collections, taking equality from LineUtils.AreLinesEqual
 * and hashing the joined text of both endpoints.
 */
using System.Collections.Generic;

namespace IxneVio.Geometry
{
    public class LineComparer : IEqualityComparer<Autodesk.Revit.DB.Line>
    {
        public bool Equals(Autodesk.Revit.DB.Line x, Autodesk.Revit.DB.Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Autodesk.Revit.DB.Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }

            // Reached only when reading either endpoint throws.
            return obj.GetHashCode();
        }
    }

}
