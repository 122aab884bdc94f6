/*
 * Code-behind for a WPF user control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
   /// <summary>
   /// Interaction logic for GlobalGeometryView.xaml
   /// </summary>
   public partial class GlobalGeometryView : UserControl
   {
      public GlobalGeometryView()
      {
         // Without this call the control would show no content.
         InitializeComponent();
      }
   }
}
