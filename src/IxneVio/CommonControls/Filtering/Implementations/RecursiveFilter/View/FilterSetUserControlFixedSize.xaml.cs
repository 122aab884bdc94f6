using System.Windows;
using System.Windows.Controls;

namespace IxneVio.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    public partial class FilterSetUserControlFixedSize : UserControl
    {
        /// <summary>
        /// Code touching XAML content must run after InitializeComponent.
        /// </summary>
        public FilterSetUserControlFixedSize() => InitializeComponent();
    }
}
