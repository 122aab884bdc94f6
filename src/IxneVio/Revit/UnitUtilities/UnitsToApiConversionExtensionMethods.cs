using Autodesk.Revit.DB;

namespace IxneVio.Revit.UnitUtilities
{
    /// <summary>
    /// Converts values given in the document's display units into Revit's internal units.
    /// </summary>
    public static class UnitsToApiConversionExtensionMethods
    {
        /// <summary>
        /// A length in the document's length display unit, in feet.
        /// </summary>
        public static double Document_Length_DUT_ToApi(this double value, Document document)
        {
            return UnitUtils.ConvertToInternalUnits(value, document.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId());
        }
    }
}
