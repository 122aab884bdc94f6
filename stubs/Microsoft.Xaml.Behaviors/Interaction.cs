// Stand-in for Microsoft.Xaml.Behaviors.Wpf, which NuGet does not serve here: the triggers attached to
// an element through Interaction.Triggers, each an EventTrigger naming the element's event.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]

namespace Microsoft.Xaml.Behaviors
{
    public static class Interaction
    {
        static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
            "ShadowTriggers", typeof(Collection<EventTrigger>), typeof(Interaction));

        public static Collection<EventTrigger> GetTriggers(DependencyObject obj)
        {
            var triggers = (Collection<EventTrigger>)obj.GetValue(TriggersProperty);
            if (triggers == null)
                obj.SetValue(TriggersProperty, triggers = new Collection<EventTrigger>());
            return triggers;
        }
    }

    public class EventTrigger : DependencyObject
    {
        public string EventName { get; set; }
    }
}
