/*
 * Revit external command that shows the product's About information. Execute only forwards the
 * UIApplication to Start, which prepares the app-domain configuration and the UI language, looks
 * up the localized about label, and hands it to the licence manager together with the installed
 * and current package, the component id and the licence button flag.
 */
using Ac.AppApi.Controllers.Interfaces;
using Ac.Mui;
using Ac.Mui.Utils;
using IxneVio.Revit.Extentions.Licencing;
using IxneVio.Revit.SmartDimensions.Common;
using IxneVio.Revit.SmartDimensions.Properties;
using IxneVio.Utilities.AppDomainUtils;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Ac.Products.Licence;

namespace IxneVio.Revit.SmartDimensions.Commands
{
  [Transaction(TransactionMode.Manual)]
  [Regeneration(RegenerationOption.Manual)]
  [Journaling(JournalingMode.NoCommandData)]
  public class About : IExternalCommand, ISmartRevitAppWithResult
  {

    #region IExternalCommand Members

    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      return Start(commandData.Application);
    }
    #endregion

    #region ISmartRevitAppWithResult

    public Result Start(UIApplication UiApp)
    {
      // Runs before the language is reset below, so it receives the language that was in effect
      // when the command started.
      ConfigAppDomain.InitAppDomain(Localization.Language, Resources.ApplicationData_ProductE59, Resources.ApplicationData_SubProductE59, Common.Utility.GetHelpUrl());
      Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();
      // Set before the about label is looked up; "en" is the default passed to GetDesiredLanguage.
      Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
      string labelAboutText = Localization.GetString("labelAboutText");

      // Start returns Succeeded once this call comes back, whatever the user does in the about
      // display.
      Ac.Products.Licence.Manager.ShowAboutInfo(CurrentPackage.InstalledPackage, CurrentPackage.Package, CurrentComponentId.Id, labelAboutText, LicencingManager.ShowLicButton);

      return Result.Succeeded;
    }

    #endregion



  }
}
