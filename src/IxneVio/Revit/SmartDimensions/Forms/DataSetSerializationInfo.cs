using System.Collections.Generic;
using System.Data;
using Autodesk.Revit.DB;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// The root of the preselected walls presets file: one DataTable per preset, the default
    /// preset's name and the per-preset settings lists.
    /// </summary>
    public class DataSetSerializationInfo
    {
        public DataSet Ds;
        public string DefaultTableName;
        public List<FilteringCategories> filteringCategories = new List<FilteringCategories>();
        public List<FilteringCategoriesAndName> filteringCategoriesAndName = new List<FilteringCategoriesAndName>();
        public List<SelectWidthAndName> selectingWidth = new List<SelectWidthAndName>();
        public List<SelectWidthAndName> dimensionOffsets = new List<SelectWidthAndName>();
        public List<ForgeTypeId> unitTypes = new List<ForgeTypeId>();
        public List<BoolAndName> userSelectedPoints = new List<BoolAndName>();
        public List<MeasureOpeningOptions> OpeningMeasureOptions = new List<MeasureOpeningOptions>();

        public DataSetSerializationInfo()
        {
        }

        public DataSetSerializationInfo(DataSet ds, string defaultTableName)
        {
            Ds = ds;
            DefaultTableName = defaultTableName;
        }
    }
}
