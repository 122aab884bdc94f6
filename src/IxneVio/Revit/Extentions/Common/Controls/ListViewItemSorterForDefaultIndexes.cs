/*
 * Orders rows by defaultIndex alone, smallest first; equal indexes compare as zero.
 */
using System.Collections.Generic;

namespace IxneVio.Revit.Extentions.Common.Controls
{
    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {
        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            // A null row throws here, since both defaultIndex reads are unchecked.
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }


    }
}
