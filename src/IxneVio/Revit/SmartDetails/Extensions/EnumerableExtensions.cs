/*
 * Returns the element of a sequence whose selected key is largest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxneVio.Revit.SmartDetails.Extensions
{
    public static class EnumerableExtensions
    {
        public static T GetMax<T, TCompare>(this IEnumerable<T> sequence, Func<T, TCompare> keySelector) where TCompare : IComparable<TCompare>
        {
            // Empty input throws, since Aggregate has no seed; on equal keys the earlier element
            // wins, so keys 3,5,5 return the first 5.
            return sequence.Aggregate((i1, i2) => keySelector(i1).CompareTo(keySelector(i2)) >= 0 ? i1 : i2);
        }
    }
}
