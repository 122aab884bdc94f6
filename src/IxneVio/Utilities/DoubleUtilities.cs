using System;

namespace IxneVio.Utilities
{
    /// <summary>
    /// Number comparisons.
    /// </summary>
    public static partial class DoubleUtilities
    {
        /// <summary>True when the value lies between the two bounds, in either order, ends included.</summary>
        public static bool IsBetween(double value, double bound1, double bound2)
        {
            return value >= Math.Min(bound1, bound2) && value <= Math.Max(bound1, bound2);
        }
    }
}
