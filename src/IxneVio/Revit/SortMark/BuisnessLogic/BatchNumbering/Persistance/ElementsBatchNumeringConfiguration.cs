namespace IxneVio.Revit.SortMark.BuisnessLogic.BatchNumbering.Persistance
{
    /// <summary>
    /// A stored batch numbering configuration, known by its GUID.
    /// </summary>
    public class ElementsBatchNumeringConfiguration
    {
        public string ConfigurationName { get; set; }

        public string GUID { get; set; }

        public bool IsPedefinedConfig { get; set; }
    }
}
