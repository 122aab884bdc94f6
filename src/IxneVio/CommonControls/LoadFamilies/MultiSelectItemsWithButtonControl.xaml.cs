using System.Windows.Controls;
using System.Windows;

namespace IxneVio.CommonControls.LoadFamilies
{
    public partial class MultiSelectItemsWithButtonControl : UserControl
    {
        /// <summary>
        /// InitializeComponent builds the XAML grid; dgPersonalLibrary stays null until it runs.
        /// </summary>
        public MultiSelectItemsWithButtonControl(){InitializeComponent(); }
        
    }
}
