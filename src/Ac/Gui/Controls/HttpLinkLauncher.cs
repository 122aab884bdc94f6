using System;
using System.Diagnostics;

namespace Ac.Gui.Controls
{
    /// <summary>Opens an address in the default browser.</summary>
    public static class HttpLinkLauncher
    {
        public static void OpenLink(string link)
        {
            try
            {
                Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot open " + link + ": " + ex.Message);
            }
        }
    }
}
