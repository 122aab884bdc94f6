/*
 * Code-behind for a WPF user control whose content is declared in its XAML file.
 */
using System.Windows.Controls;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
   /// <summary>
   /// Interaction logic for GlobalGeometryMeasureSettingsView.xaml
   /// </summary>
   public partial class GlobalGeometryMeasureSettingsView : UserControl
   {
      public GlobalGeometryMeasureSettingsView()
      {
         // Builds the declared element tree, so it must come before any use of named elements.
         InitializeComponent();
      }
   }
}
