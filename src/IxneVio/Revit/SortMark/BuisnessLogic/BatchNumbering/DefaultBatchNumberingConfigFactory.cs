/*
 * Builds a new one-item list holding a predefined batch numbering configuration, through the
 * IFactory interface for configuration lists.
 */
using IxneVio.Repository.Data.Factory.Interfaces;
using IxneVio.Revit.SortMark.BuisnessLogic.BatchNumbering.Persistance;
using System.Collections.Generic;

namespace IxneVio.Revit.SortMark.BuisnessLogic.BatchNumbering
{
    public class DefaultBatchNumberingConfigFactory : IFactory<List<ElementsBatchNumeringConfiguration>>
    {
        public List<ElementsBatchNumeringConfiguration> Construct()
        {
            // The GUID is a fixed literal, so every call yields a new configuration object
            // carrying the same identifier and name.
            ElementsBatchNumeringConfiguration defaultConfig = new ElementsBatchNumeringConfiguration() { ConfigurationName = "Default Configuration", GUID = "27A687BC-B53A-4C46-90A1-1F8E62C91077", IsPedefinedConfig = true };

            return new List<ElementsBatchNumeringConfiguration>(){defaultConfig};
        }
    }
}
