// Stand-in for the licence server (the Software Potential agent's licence store and the network licence
// server behind Nl): no licence can be had here, so every request is refused, with the reason. There is
// no key and no way around it.
namespace Sp.Agent
{
    public static class LicenceServer
    {
        /// <summary>Always false: the refusal says why.</summary>
        public static bool RequestLicence(string product, string feature, out string refusal)
        {
            refusal = "No licence for " + product + " (" + feature + "): the licence server cannot be reached and no licence is installed.";
            return false;
        }
    }
}
