using Autodesk.Revit.DB;

namespace IxneVio.ElementUtils
{
    /// <summary>
    /// Built-in parameter lookup.
    /// </summary>
    public static partial class ParameterUtilsAc
    {
        /// <summary>The element's built-in parameter, or null when the element has none.</summary>
        public static Parameter GetParameter(this Element element, BuiltInParameter parameter)
        {
            return element?.get_Parameter(parameter);
        }
    }
}
