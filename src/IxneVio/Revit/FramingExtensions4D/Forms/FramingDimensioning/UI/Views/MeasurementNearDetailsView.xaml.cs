/*
 * Builds this user control from its XAML markup through InitializeComponent; the code-behind holds
 * no other logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasurementNearDetailsView.xaml
    /// </summary>
    public partial class MeasurementNearDetailsView : UserControl
    {
        public MeasurementNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
