using Ac.Revit.SmartBrowserDock.Common.Construction;
using IxneVio.Revit.SortMark.BuisnessLogic.BatchNumbering;
using IxneVio.Revit.SortMark.BuisnessLogic.QrBarcode;
using Xunit;
using ZXing;

namespace SmartDimensions.Tests
{
    public class SortMarkTests
    {
        [Fact]
        public void QrImageReadsBackAsTheMessage()
        {
            using (var image = new QrImageGenerator(200, 200).GenerateQrCode("SM-0042"))
                Assert.Equal("SM-0042", new BarcodeReader().Decode(image).Text);
        }

        [Fact]
        public void BarcodeImageReadsBackAsTheMessage()
        {
            using (var image = new BarcodeImageGenerator(600, 200).GenerateBarcode("SM-0042"))
            {
                var result = new BarcodeReader().Decode(image);
                Assert.Equal(BarcodeFormat.CODE_128, result.BarcodeFormat);
                Assert.Equal("SM-0042", result.Text);
            }
        }

        [Fact]
        public void FactoriesConstructTheirItems()
        {
            var config = Assert.Single(new DefaultBatchNumberingConfigFactory().Construct());
            Assert.True(config.IsPedefinedConfig);
            Assert.Equal("Default Configuration", config.ConfigurationName);
            Assert.Equal(6, new QuickFactory<int, string>(s => s.Length).Construct("abcdef"));
        }
    }
}
