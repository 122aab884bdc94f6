/*
 * Settings dialog window that closes either when its view model raises Close, keeping the given
 * result, or when the user closes it, which reports false to both the view model and the dialog.
 * Each path detaches both handlers first, so neither path also runs the other.
 */
using System.Windows;
using System.Windows.Controls;
using IxneVio.Common.UI.ViewInitialization;
using IxneVio.Common.UI.ViewInitialization.ViewInitiliazers;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSettingsMainView : Window
    {
        public ConfigurationSettingsMainView(ViewModels.ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(ViewModels.ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();

            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unsubscribing before calling the view model's CloseView means any Close it raises no
            // longer reaches this view.
            Closing -= ViewClosing;
            ((ViewModels.ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            ((ViewModels.ConfigurationSettingsMainViewModel)DataContext).CloseView(false);
            DialogResult = false;

            // Cleared last because the casts above read it.
            this.DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removed before Close so ViewClosing does not overwrite the result with false.
            Closing -= ViewClosing;
            ((ViewModels.ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;

            DialogResult = result;
            Close();
        }
    }
}
