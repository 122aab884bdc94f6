namespace IxneVio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of a configuration tree: its tag and caption.
    /// </summary>
    public class TreeViewTabProviderBase
    {
        public string TAG { get; set; }
        public string DisplayName { get; set; }
    }
}
