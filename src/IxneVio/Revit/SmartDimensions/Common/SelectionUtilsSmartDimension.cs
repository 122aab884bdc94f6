using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace IxneVio.Revit.SmartDimensions.Common
{
  public static class SelectionUtilsSmartDimension
  {
    /// <summary>
    /// The dimensions among the elements the user selected before starting the command.
    /// </summary>
    public static List<Dimension> GetUserSelectedDimensions(UIApplication uiApp)
    {
      return uiApp.ActiveUIDocument.Selection.GetElementIds().Select(x => uiApp.ActiveUIDocument.Document.GetElement(x)).OfType<Dimension>().ToList();
    }
  }
}
