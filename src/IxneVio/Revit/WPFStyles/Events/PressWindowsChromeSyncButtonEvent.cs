using Prism.Events;

namespace IxneVio.Revit.WPFStyles.Events
{
    /// <summary>
    /// Raised when the sync button of the window chrome is pressed.
    /// </summary>
    public class PressWindowsChromeSyncButtonEvent : PubSubEvent
    {
    }
}
