/*
 * Revit external command that opens an update page through HttpLinkLauncher. It uses the
 * component's "UpdateUrl" parameter when present, otherwise the static UpdateUrl field.
 */
using Ac.AppApi.Controllers.Interfaces;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Gui.Controls;
using IxneVio.Revit.SmartDimensions.Common;

namespace IxneVio.Revit.SmartDimensions.Commands
{
  [Transaction(TransactionMode.Manual)]
  [Regeneration(RegenerationOption.Manual)]
  [Journaling(JournalingMode.NoCommandData)]
  public class commandUpdate : IExternalCommand, ISmartRevitAppWithResult
  {
    #region Settings
/// <summary>
/// This fallback address is read each time Start runs. As a public static field, it can be replaced
/// by any code before then.
/// </summary>
public static string UpdateUrl = "http://www.vendor.example/Quick-Dimensions-download-page/";

    #endregion
    #region IExternalCommand Members

    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      return Start(commandData.Application);
    }
    #endregion

    #region ISmartRevitAppWithResult

    public Result Start(UIApplication UiApp)
    {

      // Only null counts as absent here, so an empty parameter value is still passed to OpenLink.
      if (CurrentComponent.Component.Parameters.GetValue("UpdateUrl") != null)
      {
        HttpLinkLauncher.OpenLink(CurrentComponent.Component.Parameters.GetValue("UpdateUrl"));
      }
      else
      {
        HttpLinkLauncher.OpenLink(UpdateUrl);
      }

      return Result.Succeeded;
    }

    #endregion

  }
}
