/*
 * Holds the persistable configuration entries used to sort elements by sort mark, as a list that
 * starts empty.
 */
using System.Collections.Generic;
using IxneVio.Common.Model;
using IxneVio.Revit.FramingExtensions4D.Classes.Library;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    public class SortElementsBySortMarkConfiguration
    {
        /// <summary>
        /// The setter can replace the list, including with null.
        /// </summary>
        public List<PersistableConfigurationSelectItemModel> Items { get; set; } = [];
        public SortElementsBySortMarkConfiguration()
        {
        }
    }
}
