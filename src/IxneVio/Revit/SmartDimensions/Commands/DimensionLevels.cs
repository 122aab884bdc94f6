/*
 * Revit external command that runs Core with the action name "DimensionLevels". Both Execute and
 * Start lead to the same Core call.
 */
using Ac.AppApi.Controllers.Interfaces;
using Ac.Mui;
using IxneVio.Revit.SmartDimensions.Common;
using IxneVio.Revit.SmartDimensions.Core;
using IxneVio.Revit.SmartDimensions.Properties;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Gui.Controls;

namespace IxneVio.Revit.SmartDimensions.Commands
{
  /// <summary>
  /// With manual transaction mode Revit opens no transaction around the command, so any model
  /// change relies on transactions started by the code it calls.
  /// </summary>
  [Transaction(TransactionMode.Manual)]
  [Regeneration(RegenerationOption.Manual)]

  class DimensionLevels : IExternalCommand, ISmartRevitAppWithResult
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
      Core.Core core = new Core.Core() { uiApp = UiApp, action = "DimensionLevels", actionParam = "" };
      core.Start();
      return core.Result;

    }
    #endregion

  }
}
