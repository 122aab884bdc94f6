namespace IxneVio.Wpf.Extensions
{
    public class WpfStylesPreload
    {
    }
}
