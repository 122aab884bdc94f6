using Ac.Mui;
using Ac.Products;
using Autodesk.Revit.UI;
using Sp.Agent;

namespace IxneVio.Revit.Extentions.Nlm
{
    /// <summary>The package's licence as the licence server grants it.</summary>
    public static class Nl
    {
        /// <summary>Asks the licence server for the component; a refusal is shown and gives false.</summary>
        public static bool CheckLicence(Package package, InstalledPackage installedPackage, Component component, string componentId)
        {
            if (LicenceServer.RequestLicence(package.Definition.Id, componentId, out string refusal))
                return true;
            TaskDialog.Show(Localization.GetString("labelLicence"), refusal);
            return false;
        }

        /// <summary>A single-seat licence (package parameter LicenceType), as opposed to a network one.</summary>
        public static bool IsSingle(Package package)
        {
            return package.Parameters.GetValue("LicenceType") == "Single";
        }

        /// <summary>Marks the package's licence as in use now; the licence server keeps no idle timer, so there is nothing to reset.</summary>
        public static void ResetTimer(Package package)
        {
        }
    }
}
