using IxneVio.Utilities.AppDomainUtils;
using System.Windows;

namespace IxneVio.Revit.WPFStyles.Base
{
    public static class WindowStateSettingsHelper
    {
        /// <summary>
        /// Puts the window where the given file in the data folder says it was last closed, and
        /// saves its place there again when it closes.
        /// </summary>
        public static void SetWindowStatePersister(string fileName, Window window)
        {
            if (ApplicationData.DeserializeXml(typeof(WindowStateSettings), fileName, true) is WindowStateSettings saved)
            {
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.Left = saved.Left;
                window.Top = saved.Top;
                window.Width = saved.Width;
                window.Height = saved.Height;
                window.WindowState = saved.WindowState;
            }
            window.Closing += (sender, e) =>
            {
                Rect bounds = window.RestoreBounds;
                ApplicationData.SerializeXml(new WindowStateSettings { Left = bounds.Left, Top = bounds.Top, Width = bounds.Width, Height = bounds.Height, WindowState = window.WindowState }, fileName);
            };
        }
    }
}
