namespace IxneVio.Wpf.Common
{
    public class Preload
    {
    }
}
