/*
 * Top-cripple settings extended with a start offset and a virtual-header placement flag, buildable
 * from existing base settings.
 */
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using IxneVio.Utilities;

namespace IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening
{
    public class JoinedCrippleSettings : TopCrippleSettings
    {
        public double StartOffset { get; set; }
        public bool TopCripplesPlacingByVirtualHeader { get; set; }

        /// <summary>
        /// Leaves StartOffset at zero and the placement flag false, so callers must set them.
        /// </summary>
        public JoinedCrippleSettings()
        {
        }

        public JoinedCrippleSettings(TopCrippleSettings settings)
        {
            // The copy is done by reflection, so base-class properties are filled without listing
            // them here.
            ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this);
        }
    }
}
