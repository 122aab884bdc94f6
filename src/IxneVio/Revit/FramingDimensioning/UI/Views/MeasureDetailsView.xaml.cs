/*
 * Code-behind holding only the constructor, which builds the control from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxneVio.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureDetailsView : UserControl
    {
        public MeasureDetailsView()
        {
            InitializeComponent();
        }
    }
}
