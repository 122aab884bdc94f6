using IxneVio.Common.UI;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the framing dimensioning view models that a details window shows.
    /// </summary>
    public class ViewModelBaseForDetails : ViewModelBaseWithUIValidation
    {
    }
}
