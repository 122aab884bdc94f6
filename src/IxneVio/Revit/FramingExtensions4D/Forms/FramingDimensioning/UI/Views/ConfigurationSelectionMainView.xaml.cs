/*
 * Selection dialog window bound to a view model, closed either by the user or by the view model's
 * Close event. Both closing paths unsubscribe from that event by casting DataContext to
 * ConfigurationSelectionMainViewModel, so DataContext must be of that type by then.
 */
using System.Windows;
using System.Windows.Controls;
using IxneVio.Common.UI.ViewInitialization;
using IxneVio.Common.UI.ViewInitialization.ViewInitiliazers;
using IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using IxneVio.Wpf.Preload;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSelectionMainView : Window
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();

            // Runs after InitializeComponent so the initializer sees the built XAML tree, and
            // before DataContext is set.
            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        /// <summary>
        /// Handles a close started by the user, so the view model no longer holds this window
        /// through its Close event.
        /// </summary>
        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ((Forms.FramingDimensioning.UI.ViewModels.ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            ((Forms.FramingDimensioning.UI.ViewModels.ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;

            // Setting DialogResult closes a dialog shown with ShowDialog; a window shown
            // modelessly has no dialog result (setting it throws), and Close() then covers it.
            try
            {
                DialogResult = result;
            }
            catch (System.InvalidOperationException)
            {
            }
            Close();
        }
    }
}
