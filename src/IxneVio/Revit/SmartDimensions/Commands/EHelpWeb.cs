/*
 * Revit external command that opens a help page through HttpLinkLauncher, using the address chosen
 * by GetHelpURL.
 */
using Ac.AppApi.Controllers.Interfaces;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Gui.Controls;
using IxneVio.Utilities.AppDomainUtils;

namespace IxneVio.Revit.SmartDimensions.Commands
{
  [Transaction(TransactionMode.Manual)]
  [Regeneration(RegenerationOption.Manual)]
  [Journaling(JournalingMode.NoCommandData)]
  public class EHelpWeb : IExternalCommand, ISmartRevitAppWithResult
  {
    #region IExternalCommand Members

    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {

      return Start(commandData.Application);
    }

    #endregion

    /// <summary>
    /// Takes the first usable address. The app-domain help address is used when it is not null or
    /// whitespace, then the component's "EHelpUrl" parameter when it is not null (an empty value
    /// still counts), and otherwise the built-in address.
    /// </summary>
    public static string GetHelpURL()
    {
      if (!string.IsNullOrWhiteSpace(ConfigAppDomain.GetHelpAdress(CurrentComponent.Component)))
      {
        return ConfigAppDomain.GetHelpAdress(CurrentComponent.Component);
      }
      if (CurrentComponent.Component.Parameters.GetValue("EHelpUrl") != null)
      {
        return CurrentComponent.Component.Parameters.GetValue("EHelpUrl");
      }
      return @"http://www.vendor.example/products/quick-dimensions/e-help";
    }
    #region ISmartRevitAppWithResult

    public Result Start(UIApplication UiApp)
    {
      HttpLinkLauncher.OpenLink(GetHelpURL());

      return Result.Succeeded;
    }

    #endregion

  }
}
