/*
 * Revit external command that runs Core with the action name "SameOrientationDimensioning".
 * Execute passes the UIApplication on to Start.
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

  class CommandSameOrientationDimensioning : IExternalCommand, ISmartRevitAppWithResult
  {
    #region IExternalCommand Members

    public Result Execute(ExternalCommandData commandData, ref string message,
        ElementSet elements)
    {
      return Start(commandData.Application);
    }
    #endregion

    #region ISmartRevitAppWithResult

    public Result Start(UIApplication UiApp)
    {
      // Its menu label uses the key "commandSelectWallWithSameOrientation", not the class name.
      // The action string sent to Core is the only per-command setting.
      Core.Core core = new Core.Core() { uiApp = UiApp, action = "SameOrientationDimensioning", actionParam = "" };
      core.Start();
      return core.Result;
    }
    #endregion


  }
}
