using System.Globalization;
using System.Threading;

namespace Ac.Mui.Utils
{
    /// <summary>The thread culture: back to the one the process started with, or with English decimals.</summary>
    public static class Culture
    {
        static readonly CultureInfo original = Thread.CurrentThread.CurrentCulture;
        static readonly CultureInfo originalUI = Thread.CurrentThread.CurrentUICulture;

        public static void ResetCurrentCultureToOriginal()
        {
            Thread.CurrentThread.CurrentCulture = original;
            Thread.CurrentThread.CurrentUICulture = originalUI;
        }

        /// <summary>Keeps the current culture but with "." as decimal and "," as group separator.</summary>
        public static void SetEnglishDecimalNumberFormat()
        {
            var culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";
            culture.NumberFormat.NumberGroupSeparator = ",";
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
