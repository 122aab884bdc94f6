using System;
using Ac.Mui;
using Autodesk.Revit.UI;
using IxneVio.Licensing;

namespace IxneVio.Revit.Extentions.Licencing
{
    /// <summary>Starts a protected tool only under a valid licence.</summary>
    public static class LicencingManager
    {
        /// <summary>The about box offers the licence state.</summary>
        public static bool ShowLicButton = true;

        public static void LaunchProtectedTool(Action startProtected)
        {
            LicencingValidation.StartIfValid(startProtected, ShowLicenceRefusal);
        }

        static void ShowLicenceRefusal()
        {
            TaskDialog.Show(Localization.GetString("labelLicence"), Licenses.LastRefusal);
        }
    }
}
