/*
 * Code-behind for a window that exposes one frame end type, FrameEndType._0Y2X by default, and
 * raises PropertyChanged on every assignment so that bindings can follow it.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using IxneVio.Revit.FramingExtensions4D.FramingJoins;



namespace IxneVio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
  
        public FrameEndType EndType
        {
            get => _endType;
            set
            {
                // Notifies even when the same value is assigned again, because there is no
                // equality check.
                _endType = value;
                RaisePropertyChanged("EndType");
            }
        }

        FrameEndType _endType=FrameEndType._0Y2X;

        public UserControl1()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
            // between the check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
