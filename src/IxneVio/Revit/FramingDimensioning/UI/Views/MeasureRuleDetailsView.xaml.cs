/*
 * User control whose code-behind only calls InitializeComponent to load its declared layout.
 */
using System.Windows.Controls;

namespace IxneVio.Revit.FramingDimensioning.UI.Views
{
    public partial class MeasureRuleDetailsView : UserControl
    {
        public MeasureRuleDetailsView()
        {
            InitializeComponent();
        }
    }
}
