using IxneVio.Common.UI;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class DimensionConfigurationMainViewModel : ViewModelBaseWithUIValidation
    {
        /// <summary>
        /// Called once the window has loaded; this plain form has nothing to load.
        /// </summary>
        public void Load()
        {
        }
    }
}
