/*
 * Code-behind for the modal window that edits configuration paths. The constructor sets the view
 * model as data context, hooks the load and close events, and sets up window-state persistence and
 * the help command. Closing can start from the view model's Close event or from the window's own
 * Closing event, and handlers are detached so each path closes the window once.
 */
using IxneVio.Common.UI;
using IxneVio.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView;
using IxneVio.Revit.WPFStyles.Base;
using System.ComponentModel;
using System.Windows;

namespace IxneVio.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// Interaction logic for ConfigurePathsView.xaml
    /// </summary>
    public partial class ConfigurePathsView : Window
    {
        /// <summary>
        /// Default help address, replaced in the constructor when a non-blank helpUrl is given.
        /// </summary>
        public string HelpURl = "http://www.help-portal.example/tools4revit/";
        public ConfigurePathsView(ConfigurePathsViewModel viewModel, string helpUrl)
        {
            DataContext = viewModel;
            if (!string.IsNullOrWhiteSpace(helpUrl))
            {
                HelpURl = helpUrl;
            }
            Closing += ViewClosing;
            this.Loaded += ConfigurePathsView_Loaded;
            viewModel.Close += CloseView;
            // DataContext and the event handlers are set before InitializeComponent, so bindings
            // built from the XAML already see the view model.
            InitializeComponent();
            WindowStateSettingsHelper.SetWindowStatePersister("ConfigurePathsWindowSettings.xml", this);
            WindowHelpCommand.SetWindowHelpCommand(this, HelpURl);
        }


        private void ConfigurePathsView_Loaded(object sender, RoutedEventArgs e)
        {
            ((ConfigurePathsViewModel)DataContext).ViewLoaded();
            // Detaching here makes ViewLoaded run only on the first Loaded event.
            this.Loaded -= ConfigurePathsView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var viewModel = (ViewModelBaseWithUIValidation)DataContext;

            // The view model can veto closing, and the window then stays open.
            if (!viewModel.CanClose(null))
            {
                e.Cancel = true;
                return;
            }

            // Detached before CloseView(true), so a Close raised by the view model does not come
            // back into this window's CloseView while it is already closing.
            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }

        private void CloseView(bool result)
        {
            // Setting DialogResult reports the outcome to the ShowDialog caller. Close then raises
            // Closing, which runs ViewClosing.
            DialogResult = result;
            ((ConfigurePathsViewModel)DataContext).Close -= CloseView;
            Close();
        }
    }
}
