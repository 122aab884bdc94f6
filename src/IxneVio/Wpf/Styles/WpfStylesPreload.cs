namespace IxneVio.Wpf.Styles
{
    public class WpfStylesPreload
    {
    }
}
