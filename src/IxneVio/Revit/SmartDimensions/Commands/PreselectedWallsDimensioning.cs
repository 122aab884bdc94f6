/*
 * Revit external command for the "PreselectedWallsDimensioning" action. Execute forwards to Start,
 * which hands the UIApplication to a new Core and returns Core's Result.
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

  class PreselectedWallsDimensioning : IExternalCommand, ISmartRevitAppWithResult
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
      // Nothing is taken from commandData except Application, and the message and elements
      // arguments are left untouched. The outcome therefore reaches Revit only through the
      // returned core.Result.
      Core.Core core = new Core.Core() { uiApp = UiApp, action = "PreselectedWallsDimensioning", actionParam = "" };
      core.Start();
      return core.Result;
    }
    #endregion

  }
}
