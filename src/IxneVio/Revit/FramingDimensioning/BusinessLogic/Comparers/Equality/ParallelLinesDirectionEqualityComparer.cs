/*
 * Compares Revit lines only by their direction vectors, handing both equality and hashing to a
 * ParallelVectorEqualityComparer so that lines it judges equal also share a hash code.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace IxneVio.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
public class ParallelLinesDirectionEqualityComparer
    : IEqualityComparer<Line>
{
    IEqualityComparer<XYZ>
        _parallelVectorEqualityComparer;

    public ParallelLinesDirectionEqualityComparer()
    {
        // The field must be set here before Equals or GetHashCode can use it.
        Initialize();
    }

    public void Initialize()
    {
        _parallelVectorEqualityComparer
            = new ParallelVectorEqualityComparer();
    }

    public bool Equals(
        Line
            line1,
        Line
            line2)
    {
        // Endpoints and length play no part in the result.
        return _parallelVectorEqualityComparer.Equals(line1.Direction, line2.Direction);
    }

    public int GetHashCode(
        Line
            line)
    {
        return _parallelVectorEqualityComparer.GetHashCode(line.Direction);
    }
}
}
