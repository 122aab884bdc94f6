/*
 * Revit external command that runs Core with the action name "InsertWallDimensioning". Execute
 * forwards the UIApplication to Start.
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
  class WallDimensioning : IExternalCommand, ISmartRevitAppWithResult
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
      // Start returns core.Result only after core.Start() has come back, so Revit receives
      // whatever outcome Core recorded for this run.
      Core.Core core = new Core.Core() { uiApp = UiApp, action = "InsertWallDimensioning", actionParam = "" };
      core.Start();
      return core.Result;
    }
    #endregion
  }
}
