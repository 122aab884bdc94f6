using Prism.Events;

namespace IxneVio.Revit.WPFStyles.Events
{
    /// <summary>
    /// Asks the help window to show the page of a help key.
    /// </summary>
    public class UpdateToolTipHelpWindowEvent : PubSubEvent<UpdateToolTipHelpWindowPayload>
    {
    }
}
