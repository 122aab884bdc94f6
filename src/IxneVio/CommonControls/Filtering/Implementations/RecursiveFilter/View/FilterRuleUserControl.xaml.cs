using Autodesk.Revit.DB;
using System.Windows;
using System.Windows.Controls;
namespace IxneVio.CommonControls.Filtering.Implementations.RecursiveFilter.View
{
    public partial class FilterRuleUserControl : UserControl
    {
        /// <summary>
        /// Combo boxes and tbSearch exist only after InitializeComponent runs.
        /// </summary>
        public FilterRuleUserControl() => InitializeComponent();
    }
}
