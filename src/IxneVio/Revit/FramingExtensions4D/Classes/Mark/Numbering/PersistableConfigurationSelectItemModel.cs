/*
 * Wraps a DisplayModel as a selectable list entry, using the model's Name as the display text and
 * the given selection state.
 */
using IxneVio.Common.Model;
using IxneVio.Revit.FramingExtensions4D.Classes.Library;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    public class PersistableConfigurationSelectItemModel : MultiSelectItemModel<DisplayModel>
    {
        public PersistableConfigurationSelectItemModel()
        {
        }
        /// <summary>
        /// Reading this throws if Item is null.
        /// </summary>
        public override string DisplayName => Item.Name;
        public PersistableConfigurationSelectItemModel(DisplayModel item, bool isSelected) : base(isSelected, string.Empty, item)
        {
        }
    }
}
