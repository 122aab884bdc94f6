// Stand-in for Microsoft.Xaml.Behaviors.Wpf's PlaySoundAction (not served by NuGet here): the type
// the preloader loads; nothing sets or fires one.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction { }
}
