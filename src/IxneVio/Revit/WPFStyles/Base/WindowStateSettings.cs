using System.Windows;

namespace IxneVio.Revit.WPFStyles.Base
{
    /// <summary>
    /// A window's place, size and state as saved by WindowStateSettingsHelper.
    /// </summary>
    public class WindowStateSettings
    {
        public double Left { get; set; }

        public double Top { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public WindowState WindowState { get; set; }
    }
}
