/*
 * Revit external command that starts the shared Core with the action name
 * "ChangeDimensionOffsetFromDimension". Execute and the ISmartRevitAppWithResult entry Start take
 * the same path and return Core's Result.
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
  class ChangeDimensionOffsetFromDimension : IExternalCommand, ISmartRevitAppWithResult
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

      // A fresh Core is created for each run, and the action string selects the work. actionParam
      // stays empty, and the returned value is read from Result only after Start has returned.
      Core.Core core = new Core.Core() { uiApp = UiApp, action = "ChangeDimensionOffsetFromDimension", actionParam = "" };
      core.Start();
      return core.Result;
    }
    #endregion
  }
}
