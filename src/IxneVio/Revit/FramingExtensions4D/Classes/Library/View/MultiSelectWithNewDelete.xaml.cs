/*
 * Code-behind for three WPF user controls. Each constructor only calls InitializeComponent to
 * build the control from its matching XAML markup, so layout and bindings come from that markup or
 * from other partial parts of each class.
 */
using System.Windows.Controls;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Library.View {
    public partial class MultiSelectWithNewDelete : UserControl {
        public MultiSelectWithNewDelete() {
            InitializeComponent();
        }
    }
    public partial class NewAndDeleteButtonControl : UserControl {
        public NewAndDeleteButtonControl() {
            InitializeComponent();
        }
    }

    public partial class NewAndDeleteButtonControlVertical : UserControl {
        public NewAndDeleteButtonControlVertical() {
            InitializeComponent();
        }
    }
}
