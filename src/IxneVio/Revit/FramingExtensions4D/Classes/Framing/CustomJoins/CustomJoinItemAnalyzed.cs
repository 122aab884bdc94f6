namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    /// <summary>
    /// An analysed item of a custom join.
    /// </summary>
    public class CustomJoinItemAnalyzed
    {
    }
}
