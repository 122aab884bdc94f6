/*
 * WPF user control code-behind that adds no behaviour beyond loading its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxneVio.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureDetailsSectionView : UserControl
    {
        public MeasureDetailsSectionView()
        {
            InitializeComponent();
        }
    }
}
