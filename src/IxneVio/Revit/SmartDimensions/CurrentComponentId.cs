namespace IxneVio.Revit.SmartDimensions
{
    /// <summary>The id of this add-in's component in its package.</summary>
    public static class CurrentComponentId
    {
        public const string Id = "IxneVio.SmartDimensions";
    }
}
