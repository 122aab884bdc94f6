/*
 * Sets up the start/end connection tab for outer sheathing. It draws its caption from Localization
 * by key and its images from the Start-End-Connection-Outer folder. The TAG matches the other
 * end-connection tabs, so only the caption and image values tell them apart.
 */
using Ac.Mui;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
