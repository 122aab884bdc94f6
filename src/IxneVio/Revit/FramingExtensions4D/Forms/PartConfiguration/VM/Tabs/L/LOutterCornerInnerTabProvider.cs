/*
 * Sets up the L-corner tab for the outer corner's inner sheathing, with images from the
 * Outer-Corner-Inner-Sheating folder and base name LConnectionTree_Tab1. The TAG is the one shared
 * by all corner tabs, so only the type, caption and images distinguish this tab. RefreshTabImages
 * does nothing.
 */
using Ac.Mui;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOutterCornerInnerTabProvider: MouseMoveChangeImageTabBase
    {
        public LOutterCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
