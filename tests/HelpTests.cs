using System;
using System.Collections.Generic;
using System.IO;
using IxneVio.CommonControls.HelperClasses;
using IxneVio.CommonControls.UI.ToolTipModlessWindow;
using Xunit;

namespace SmartDimensions.Tests
{
    public class HelpTests
    {
        [Fact]
        public void OfflinePageIsTheContentOfTheKey()
        {
            var list = new HelpItemsList { Items = new List<HelpItem> { new HelpItem { Key = "SmartDimensions", Content = "<p>Dimensions</p>" } } };
            Assert.Equal("<p>Dimensions</p>", new HelpProvider().GetHelpOfflinePageSource(list, "smartdimensions", "", "welcome.png"));
        }

        [Fact]
        public void JsonDeserializerReadsHelpItemsFromAnAddress()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "[{\"Key\":\"SmartDimensions\",\"Content\":\"<p>Dimensions</p>\"}]");
            try
            {
                var items = JsonDeserializer<List<HelpItem>>.DeserializeJsonFromUrl(new Uri(path).AbsoluteUri);
                Assert.Equal("<p>Dimensions</p>", Assert.Single(items).Content);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
