namespace IxneVio.Wpf.Controls
{
    public class Preload
    {
    }
}
