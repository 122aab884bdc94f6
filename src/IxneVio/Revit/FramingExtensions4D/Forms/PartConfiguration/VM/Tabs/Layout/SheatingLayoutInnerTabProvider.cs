/*
 * Sets up the inner-sheathing tab for sheathing layout, using the TAG SheathingLayoutTab, the
 * localized Inner caption and base image Sheathing_LayoutTree_Tab1. SetDefaultImages runs after
 * both image properties are set. RefreshTabImages does nothing.
 */
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutInnerTabProvider: MouseMoveChangeImageTabBase
    {
        public SheatingLayoutInnerTabProvider()
        {
            TAG = "SheathingLayoutTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "Inner");
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
