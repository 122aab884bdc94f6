/*
 * Revit add-in entry point that, on startup, restores the original culture, runs a package and
 * software check, sets the interface language and builds the ribbon menu. Shutdown does no work
 * and reports success.
 */
using System.IO;


using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Ac.Mui.Utils;
using IxneVio.Revit.SmartDimensions.Menu;
using IxneVio.Utilities;
using Ac.Products;
using IxneVio.Revit.Extentions.Nlm;
using ProductForms = IxneVio.Revit.SmartDimensions.Forms;

namespace IxneVio.Revit.SmartDimensions.Applications
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class StartUp : IExternalApplication
    {
        public Autodesk.Revit.UI.Result OnStartup(UIControlledApplication application)
        {
            Culture.ResetCurrentCultureToOriginal();

            // A failed check returns Failed before the language is set or any menu is created, so
            // the add-in adds no ribbon items in that session.
            if (!CheckCurrentPackageAndSoftware.Check())
            {
                return Result.Failed;
            }

            Ac.Mui.Localization.Language = AppDomainUtils.ConfigAppDomain.GetDesiredLanguage("en");

            CreateMenu.InitializedFromRevitStartUp = true;

            CreateMenu.Create(application);

            return Result.Succeeded;
        }

        public Autodesk.Revit.UI.Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }
}
