namespace IxneVio.Revit.WPFStyles.Events
{
    public class MainWindowLocationChangedPayload
    {
        public double Left { get; set; }

        public double Top { get; set; }
    }
}
