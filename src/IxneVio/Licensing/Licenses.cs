using Sp.Agent;
using Sp.Agent.Permutation205Cf;

namespace IxneVio.Licensing;

/// <summary>
/// The product's Software Potential licence, as the licence server grants it.
/// </summary>
public static class Licenses
{
    public static string LastRefusal { get; private set; }

    /// <summary>
    /// Asks the licence server; when it refuses, the refusal is kept and the given check runs (it tells
    /// the user).
    /// </summary>
    public static bool IsSpLicenceValid(System.Action checkSoftwarePotentialLicencing)
    {
        if (LicenceServer.RequestLicence(SpProduct.Vendor + " " + SpProduct.Name + " " + SpProduct.Version, Identifiers.ShortCode, out string refusal))
            return true;
        LastRefusal = refusal;
        checkSoftwarePotentialLicencing();
        return false;
    }
}
