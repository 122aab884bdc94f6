using System.Collections.Generic;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    /// <summary>
    /// The settings dialog's choices, stored as the default settings: the categories to dimension
    /// with a mode each, grids, measuring at each element's height and one dimension line.
    /// </summary>
    public class FormCategoryShowDataSettings
    {
        public static string xmlFileName = "SmartDimensionsSettings.xml";

        public List<int> categories = new List<int>();
        public List<DimensionCreationMode> modes = new List<DimensionCreationMode>();
        public bool grids;
        public bool kilnoti;
        public bool oneDimensionLine;
    }
}
