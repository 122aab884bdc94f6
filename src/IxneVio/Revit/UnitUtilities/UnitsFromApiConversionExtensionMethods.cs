using System;
using Autodesk.Revit.DB;

namespace IxneVio.Revit.UnitUtilities
{
    /// <summary>
    /// Converts values in Revit's internal units into the document's display units.
    /// </summary>
    public static class UnitsFromApiConversionExtensionMethods
    {
        /// <summary>
        /// A length in feet, in the document's length display unit, rounded to the given number of
        /// digits (a negative number leaves it unrounded).
        /// </summary>
        public static double Document_Length_DUT_FromApi(this double value, Document document, int digits)
        {
            double converted = UnitUtils.ConvertFromInternalUnits(value, document.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId());
            return digits < 0 ? converted : Math.Round(converted, digits);
        }
    }
}
