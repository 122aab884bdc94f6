using Prism.Events;

namespace IxneVio.Revit.WPFStyles.Events
{
    /// <summary>
    /// Tells the help window where the main window moved to.
    /// </summary>
    public class MainWindowLocationChangedEvent : PubSubEvent<MainWindowLocationChangedPayload>
    {
    }
}
