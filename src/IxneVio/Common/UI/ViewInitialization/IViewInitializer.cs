using System.Windows;

namespace IxneVio.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window after its XAML is loaded and before its view model is set.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
