/*
 * Thin WPF view; its content comes entirely from the accompanying XAML markup.
 */
using System.Windows.Controls;

namespace IxneVio.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureRulesView : UserControl
    {
        public MeasureRulesView()
        {
            InitializeComponent();
        }
    }
}
