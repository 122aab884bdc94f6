namespace IxneVio.Revit.SmartDimensions.Common
{
    public static class Utility
    {
        /// <summary>The package's help address (its EHelpUrl parameter); null when it names none.</summary>
        public static string GetHelpUrl()
        {
            return CurrentPackage.Package.Parameters.GetValue("EHelpUrl");
        }
    }
}
