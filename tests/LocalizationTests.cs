using Ac.Mui;
using Xunit;

namespace SmartDimensions.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void MissingKeyGivesTheDefault()
        {
            Assert.Equal("fallback", Localization.GetString("noSuchKeyAnywhere", "fallback"));
        }
    }
}
