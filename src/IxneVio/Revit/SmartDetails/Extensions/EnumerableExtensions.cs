using System;
using System.Collections.Generic;
using System.Linq;

namespace IxneVio.Revit.SmartDetails.Extensions
{
    public static class EnumerableExtensions
    {
        public static T GetMax<T, TCompare>(this IEnumerable<T> sequence, Func<T, TCompare> comparer) where TCompare : IComparable<TCompare>
        {
            // Empty sequence throws InvalidOperationException; >= keeps the earlier item on ties.
            return sequence.Aggregate((i1, i2) => comparer(i1).CompareTo(comparer(i2)) >= 0 ? i1 : i2);
        }
    }
}
