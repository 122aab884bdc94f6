/*
 * WPF user control whose code-behind only loads its XAML markup when constructed.
 */
#region Namespaces

using System.Windows.Controls;

#endregion

namespace IxneVio.CommonControls.UI.ItemsSelection
{
    public partial class ListViewItemSelectionView : UserControl
    {
        public ListViewItemSelectionView() => InitializeComponent();
    }
}
