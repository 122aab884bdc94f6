/*
 * Supplies an opening-curve validator that accepts every curve without checking it.
 */
using ElementUtils.Classes.Tools.Validators;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c)
        {
            // The curve is never read, so even null is reported valid.
            return true;
        }
    }
}
