namespace IxneVio.Revit.SmartDimensions
{
    /// <summary>The add-in starts only when its package definition is present and holds its component.</summary>
    public static class CheckCurrentPackageAndSoftware
    {
        public static bool Check()
        {
            return CurrentComponent.Component != null;
        }
    }
}
