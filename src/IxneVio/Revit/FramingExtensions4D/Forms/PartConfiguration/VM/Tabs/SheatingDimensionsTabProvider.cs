/*
 * Sets up the sheathing dimensions tab, taking its caption from Localization by key and its images
 * from the SheatingDimensions folder. Its TAG is the same string as its BaseImageName.
 * RefreshTabImages has an empty body.
 */
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using Ac.Mui;


namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingDimensionsTabProvider()
        {
            TAG = "SheathingDimensionsTree_Tab1";
            DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
            BaseImageName = "SheathingDimensionsTree_Tab1";
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
            
        }
        
    }
}
