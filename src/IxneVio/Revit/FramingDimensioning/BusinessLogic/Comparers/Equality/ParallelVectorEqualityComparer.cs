using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace IxneVio.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
/// <summary>
/// Treats vectors as equal when they are parallel, running either way, within Revit's tolerance.
/// </summary>
public class ParallelVectorEqualityComparer
    : IEqualityComparer<XYZ>
{
    public bool Equals(
        XYZ
            vector1,
        XYZ
            vector2)
    {
        return vector1.IsAlmostEqualTo(vector2) || vector1.IsAlmostEqualTo(vector2.Negate());
    }

    public int GetHashCode(
        XYZ
            vector)
    {
        // Vectors equal within tolerance must share a hash, so all share one.
        return 0;
    }
}
}
