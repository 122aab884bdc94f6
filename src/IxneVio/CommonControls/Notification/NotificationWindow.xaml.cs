using System.Windows;

namespace IxneVio.CommonControls.Notification
{
    public partial class NotificationWindow : Window
    {
        public NotificationWindow()
        {
            // Loads the XAML markup; must run before the window's content is used.
            InitializeComponent();
        }
    }
}
