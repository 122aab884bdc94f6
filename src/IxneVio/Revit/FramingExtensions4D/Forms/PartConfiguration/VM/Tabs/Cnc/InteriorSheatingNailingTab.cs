/*
 * Builds the interior sheathing nailing tab. Its constructor matches ExteriorSheatingNailingTab
 * except for the TAG, and it uses the same base image name. RefreshTabImages has an empty body.
 */
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using IxneVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab: MouseMoveChangeImageTabBase
    {
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName =FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            // DisplayName and GroupBoxDisplayName are looked up separately, so callers may pass
            // different keys for the tab caption and the group box caption.
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
