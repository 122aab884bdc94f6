/*
 * Sets up the T-connection inner sheathing tab. It takes its caption from Localization.GetString
 * using a key only, and its images from the T folder. It adds a settable IsModification flag, and
 * RefreshTabImages has an empty body.
 */
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using Ac.Mui;


namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider()
        {
            // This TAG is shared with the L and V corner tabs.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
            BaseImageName = "TConnectionTree_Tab1";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
        }
    }
}
