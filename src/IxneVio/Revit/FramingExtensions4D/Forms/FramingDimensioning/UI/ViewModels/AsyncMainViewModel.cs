namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class AsyncMainViewModel
    {
    }
}
