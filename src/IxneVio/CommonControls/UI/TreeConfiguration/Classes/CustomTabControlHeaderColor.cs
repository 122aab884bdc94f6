namespace IxneVio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// State of a configuration tab, shown by the colour converters.
    /// </summary>
    public enum CustomTabControlHeaderColor
    {
        Ready,
        Empty,
        Set
    }
}
