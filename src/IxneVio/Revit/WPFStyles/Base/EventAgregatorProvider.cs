using Prism.Events;

namespace IxneVio.Revit.WPFStyles.Base
{
    /// <summary>
    /// The one event aggregator that the styled windows and their helpers talk through.
    /// </summary>
    public static class EventAgregatorProvider
    {
        private static readonly IEventAggregator _wpfStylesEventAggregator = new EventAggregator();

        public static IEventAggregator GetWpfStylesEventAggregator()
        {
            return _wpfStylesEventAggregator;
        }
    }
}
