/*
 * Forwards localized string lookups and control-text updates to the Ac.Mui Localization class,
 * tying string lookups to this assembly.
 */
using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxneVio.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {

        /// <summary>
        /// NoInlining keeps this method in its own frame, so GetExecutingAssembly reports this
        /// assembly rather than a calling assembly it might otherwise be inlined into.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
        }

        public static void SetControlsText(Control container)
        {
            Localization.SetControlsText(container);
        }
    }

    public class SmartBrowserMuiHack
    {

    }

}
