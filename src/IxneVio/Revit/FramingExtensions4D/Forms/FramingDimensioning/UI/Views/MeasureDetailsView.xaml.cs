/*
 * The code-behind only builds this user control from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasureDetailsView : UserControl
    {
        public MeasureDetailsView()
        {
            InitializeComponent();
        }
    }
}
