namespace IxneVio.DataAnalytics
{
    public class TelemetryEvent
    {
        public string Name { get; private set; }

        public string Source { get; private set; }

        public int Value { get; private set; }

        public static TelemetryEvent Create(string name, string source, int value)
        {
            return new TelemetryEvent { Name = name, Source = source, Value = value };
        }
    }
}
