/*
 * Dimension configuration dialog window that asks its view model to load once the window has
 * loaded, and closes either on the view model's Close event or by the user. A user close calls the
 * view model's CloseView(false) and sets a false result, while a view-model close keeps its own
 * result. Each path detaches both handlers first so the other does not also run. DataContext must
 * stay a DimensionConfigurationMainViewModel until then, since every handler casts it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxneVio.Common.UI.ViewInitialization;
using IxneVio.Common.UI.ViewInitialization.ViewInitiliazers;
using IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using IxneVio.Wpf.Preload;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class DimensionConfigurationMainView : Window
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();

            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            // Hooked to Loaded rather than calling Load here, so the view model loads only after
            // the window's elements are loaded.
            Loaded += this.Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
            DialogResult = false;

            // Cleared only after the casts above, which read it.
            this.DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removed first so the Close below does not trigger ViewClosing and replace the result
            // with false.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;

            DialogResult = result;
            Close();
        }

        private void Load(object sender, EventArgs args)
        {
            // Detached first so the view model loads only once, even if Loaded is raised again.
            this.Loaded -= this.Load;

            ((DimensionConfigurationMainViewModel)DataContext).Load();
        }
    }
}
