using System.Drawing;

namespace IxneVio.Revit.SmartDimensions.Properties
{
    /// <summary>The add-in's resources: the data folder names and its icons (blank placeholders).</summary>
    internal static class Resources
    {
        internal static string ApplicationData_ProductE59 => "IxneVio";

        internal static string ApplicationData_SubProductE59 => "SmartDimensions";

        internal static Bitmap icon_16x16_help => new Bitmap(16, 16);

        internal static Bitmap icon_16x16_about1 => new Bitmap(16, 16);

        internal static Bitmap RecommendedUpdate => new Bitmap(16, 16);
    }
}
