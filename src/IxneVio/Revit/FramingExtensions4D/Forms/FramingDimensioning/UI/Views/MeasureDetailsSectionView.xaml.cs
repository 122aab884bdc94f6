/*
 * Builds this user control from its XAML markup through InitializeComponent and adds no other
 * logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureDetailsSectionView.xaml
    /// </summary>
    public partial class MeasureDetailsSectionView : UserControl
    {
        public MeasureDetailsSectionView()
        {
            InitializeComponent();
        }
    }
}
