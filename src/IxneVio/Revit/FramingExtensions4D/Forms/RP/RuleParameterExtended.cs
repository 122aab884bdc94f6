namespace IxneVio.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A rule parameter of a framing type setting.
    /// </summary>
    public class RuleParameterExtended
    {
    }
}
