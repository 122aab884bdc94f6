namespace IxneVio.Revit.SmartDimensions.Common
{
    public static class Utility
    {
        /// <summary>The component's help address (its EHelpUrl parameter); null when it names none.</summary>
        public static string GetHelpUrl()
        {
            return CurrentComponent.Component.Parameters.GetValue("EHelpUrl");
        }
    }
}
