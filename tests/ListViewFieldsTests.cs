using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ac.Mui;
using IxneVio.Revit.Extentions.Common.Controls;
using Xunit;

namespace SmartDimensions.Tests
{
    [Collection("Localization.Language")]
    public class ListViewFieldsTests
    {
        [Fact]
        public void SorterRestoresTheDefaultOrder()
        {
            var items = new List<ListViewFieldsOrderListClass>
            {
                new ListViewFieldsOrderListClass(new ListViewItem("b"), 0, 1, true),
                new ListViewFieldsOrderListClass(new ListViewItem("c"), 1, 2, false),
                new ListViewFieldsOrderListClass(new ListViewItem("a"), 2, 0, true),
            };
            items.Sort(new ListViewItemSorterForDefaultIndexes());
            Assert.Equal("abc", string.Concat(items.Select(i => i.clone.Text)));
        }

        [Fact]
        public void GroupNamesAreTranslatedInAnotherLanguage()
        {
            Localization.Language = "de";
            try
            {
                Assert.Equal("Identity Data.", ListViewFieldsTranslation.TranslateGroupField("Identity Data"));
                Assert.Equal("Constraints", ListViewFieldsTranslation.TranslateGroupField("Constraints"));
            }
            finally
            {
                Localization.Language = "en";
            }
        }
    }
}
