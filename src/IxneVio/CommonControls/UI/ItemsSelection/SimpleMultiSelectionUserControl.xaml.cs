/*
 * WPF user control whose code-behind just loads its XAML-defined layout when constructed.
 */
using System.Windows.Controls;

namespace IxneVio.CommonControls.UI.ItemsSelection;

/// <summary>
/// SimpleMultiSelectionUserControl.xaml 的交互逻辑
/// </summary>
public partial class SimpleMultiSelectionUserControl : UserControl
{
    public SimpleMultiSelectionUserControl() 
    { 
        // Builds the XAML content; named elements stay null until this call runs.
        InitializeComponent();
    }
}
