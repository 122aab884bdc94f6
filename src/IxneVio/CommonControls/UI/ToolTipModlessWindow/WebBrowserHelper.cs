/*
 * Attached property that lets a bound HTML string drive a WebBrowser: each change to Body calls
 * NavigateToString with the new value. The change handler casts the target to WebBrowser, so it
 * applies only to that control.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxneVio.CommonControls.UI.ToolTipModlessWindow
{
    public class WebBrowserHelper
    {
        public static readonly DependencyProperty BodyProperty =
            DependencyProperty.RegisterAttached("Body", typeof(string),
                typeof(WebBrowserHelper), new PropertyMetadata(OnBodyChanged));

        public static string GetBody(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(BodyProperty);
        }

        public static void SetBody(DependencyObject dependencyObject, string body)
        {
            dependencyObject.SetValue(BodyProperty, body);
        }

        static void OnBodyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var webBrowser = (WebBrowser)d;
            webBrowser.NavigateToString((string)e.NewValue);
        }
    }
}
