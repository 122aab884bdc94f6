using System.Collections.Generic;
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
    }
}
