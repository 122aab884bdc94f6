namespace IxneVio.DataAnalytics
{
    public class TelemetryEvent
    {
        public static TelemetryEvent Create(string name, string source, int value)
        {
            return new TelemetryEvent();
        }
    }
}
