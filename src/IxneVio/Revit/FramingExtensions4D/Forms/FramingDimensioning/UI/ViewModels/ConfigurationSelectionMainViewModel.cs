using IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }
}
