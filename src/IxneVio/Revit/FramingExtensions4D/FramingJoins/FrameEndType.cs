namespace IxneVio.Revit.FramingExtensions4D.FramingJoins
{
    public enum FrameEndType
    {
        _0Y2X
    }
}
