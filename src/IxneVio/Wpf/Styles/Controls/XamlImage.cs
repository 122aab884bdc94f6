using System.Windows.Controls;

namespace IxneVio.Wpf.Styles.Controls
{
    /// <summary>
    /// An image drawn in XAML: its template (an icon resource such as Icon_ArrowsLeft) is the picture.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
