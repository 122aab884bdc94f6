/*
 * Code-behind for a WPF user control; its constructor only loads the markup.
 */
using System.Windows.Controls;

namespace IxneVio.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureConfigurationSelectionView : UserControl
    {
        public MeasureConfigurationSelectionView()
        {
            InitializeComponent();
        }
    }
}
