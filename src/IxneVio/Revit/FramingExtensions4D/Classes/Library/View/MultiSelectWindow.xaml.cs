/*
 * Window code-behind whose constructor calls Preloader.Load before InitializeComponent, which
 * builds the window from its XAML markup.
 */
using IxneVio.Wpf.Preload;
using System.Windows;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Library.View {
    public partial class MultiSelectWindow : Window {
        public MultiSelectWindow() {
            Preloader.Load();
            InitializeComponent();
        }
    }
}
