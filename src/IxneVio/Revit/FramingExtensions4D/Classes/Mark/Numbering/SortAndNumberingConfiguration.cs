/*
 * Holds the ordered list of sort and numbering entries, and can reorder it so that the
 * SortStrConnectionsByMark entry comes last, after every other step.
 */
using System.Collections.Generic;
using IxneVio.Revit.FramingExtensions4D.Classes.Library;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    public class SortAndNumberingConfiguration
    {
        public List<MultiSelectSortNumberItemModel> Items { get; set; } = [];
        public SortAndNumberingConfiguration() { }        

        public void FixItemsSort()
        {
            if (Items != null)
            {
                // Null entries are skipped by the null-conditional check, and only the first
                // matching entry is found, so a later duplicate keeps its place.
                int index = Items.FindIndex(x => x?.Item == SortAndNumberingType.SortStrConnectionsByMark);
                // For [A, S, B] with S at index 1, S moves to the end, giving [A, B, S]; if S is
                // missing or already last, nothing changes.
                if (index != -1 && index != Items.Count - 1)
                {
                    var item = Items[index];
                    Items.RemoveAt(index);
                    Items.Add(item);
                }
            }
        }
    }
}
