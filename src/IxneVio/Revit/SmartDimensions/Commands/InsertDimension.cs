/*
 * Revit external command that runs Core with the action name
 * "InsertSmartDimensionsFromDefaultSettings". It is reached from Execute or directly through
 * Start.
 */
using Ac.AppApi.Controllers.Interfaces;
using Ac.Mui;
using IxneVio.Revit.SmartDimensions.Common;
using IxneVio.Revit.SmartDimensions.Core;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IxneVio.Revit.SmartDimensions.Properties;

namespace IxneVio.Revit.SmartDimensions.Commands
{
  [Transaction(TransactionMode.Manual)]
  [Regeneration(RegenerationOption.Manual)]

  class InsertDimension : IExternalCommand, ISmartRevitAppWithResult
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
      // Core is configured only through the initializer: uiApp carries the running application,
      // action selects the work, and the empty actionParam sends no extra argument. The command's
      // outcome is core.Result.
      Core.Core core = new Core.Core() { uiApp = UiApp, action = "InsertSmartDimensionsFromDefaultSettings", actionParam = "" };
      core.Start();
      return core.Result;
    }
    #endregion
  }
}
