/*
 * Wraps a SortAndNumberingType value as a selectable list entry whose display text is the enum's
 * description followed by a postfix.
 */
using IxneVio.Revit.FramingExtensions4D.Classes.Library;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    public class MultiSelectSortNumberItemModel : MultiSelectItemModel<SortAndNumberingType>
    {
        public MultiSelectSortNumberItemModel()
        {
        }

        public override string DisplayName => EnumHellper.GetDescription(Item) + GetPostfix(Item);

        /// <summary>
        /// The postfix is always empty, so DisplayName is just the enum description.
        /// </summary>
        private string GetPostfix(SortAndNumberingType item)
        {
            return string.Empty;
        }

        public MultiSelectSortNumberItemModel(SortAndNumberingType item, bool isSelected) : base(isSelected, string.Empty, item)
        {
        }
    }
}
