/*
 * Prism pub-sub event carrying a CustomConnectionBase payload, published and subscribed through
 * Prism's event aggregator.
 */
using IxneVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using Prism.Events;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel
{
    public class TopCoverBlockItemsAddedOrRemovedEvent : PubSubEvent<CustomConnectionBase>
    {
    }
}
