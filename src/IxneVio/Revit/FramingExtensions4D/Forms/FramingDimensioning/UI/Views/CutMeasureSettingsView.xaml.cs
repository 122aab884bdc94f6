/*
 * Code-behind for a WPF user control defined in XAML.
 */
using System.Windows.Controls;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
   /// <summary>
   /// Interaction logic for CutMeasureSettingsView.xaml
   /// </summary>
   public partial class CutMeasureSettingsView : UserControl
   {
      public CutMeasureSettingsView()
      {
         // Loads the XAML markup; fields for named elements stay null until this runs.
         InitializeComponent();
      }
   }
}
