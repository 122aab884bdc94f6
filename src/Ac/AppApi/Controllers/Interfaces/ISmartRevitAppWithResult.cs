using Autodesk.Revit.UI;

namespace Ac.AppApi.Controllers.Interfaces
{
    /// <summary>A tool a host (ribbon command or dock) starts with the Revit application.</summary>
    public interface ISmartRevitAppWithResult
    {
        Result Start(UIApplication uiApp);
    }
}
