using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using IxneVio.MepUtils;
using IxneVio.Revit.FramingExtensions4D.Classes.Framing.Update;
using IxneVio.Revit.SmartDetails.Extensions;
using IxneVio.SmartBrowser.Mui;
using IxneVio.SplitExtentions.HelperClasses;
using Xunit;

namespace SmartDimensions.Tests
{
    public class OtherPartsTests
    {
        [Fact]
        public void GetMaxGivesTheItemWithTheLargestKey()
        {
            Assert.Equal("ccc", new[] { "a", "ccc", "bb" }.GetMax(s => s.Length));
        }

        [Fact]
        public void ElbowUtilsKnowsAnElbowFitting()
        {
            Assert.True(ElbowUtils.IsElbow(new FamilyInstance { MEPModel = new MechanicalFitting { PartType = PartType.Elbow } }));
            Assert.False(ElbowUtils.IsElbow(new FamilyInstance { MEPModel = new MechanicalFitting { PartType = PartType.Tee } }));
        }

        [Fact]
        public void ElementsProviderOfTypeGivesTheElementsOfItsClass()
        {
            var doc = new Document();
            var wall = doc.Add(new Wall());
            doc.Add(new Level());
            Assert.Equal(new List<Element> { wall }, new IxneVio.Common.ValueProviders.Implementations.ElementValues.ElementsProviderOfType(typeof(Wall)).Provide(doc));
            Assert.Equal(new List<Element> { wall }, new IxneVio.BimCore.Services.ElementProviders.ElementsProviderOfType(typeof(Wall)).Provide(doc));
        }

        [Fact]
        public void LeftRightManagerTellsASingleSegment()
        {
            Assert.True(new LeftRightManager(0, 1).IsTopOrBottomSegmentSingleOne());
            Assert.False(new LeftRightManager(1, 1).IsTopOrBottomSegmentSingleOne());
        }

        [Fact]
        public void LocalizedAttributeFramesTheText()
        {
            Assert.Equal("(Graphics.)", new LocalizedAttributeSplitExtensions("labelGraphics", "G", "(", ")").Description);
        }

        [Fact]
        public void SmartBrowserMuiReadsTheAddInTable()
        {
            Assert.Equal("Other.", SmartBrowserMui.GetString("labelOther"));
        }
    }
}
