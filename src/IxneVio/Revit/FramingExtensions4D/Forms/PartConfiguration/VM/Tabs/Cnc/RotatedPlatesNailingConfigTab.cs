/*
 * Sets up the rotated plates nailing tab with a fixed tag, a localized caption and its own base
 * image in the CNC image folder. As in the other CNC tabs, SetDefaultImages is called only after
 * both image properties are assigned. RefreshTabImages leaves the tab unchanged.
 */
using Ac.Mui;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using IxneVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class RotatedPlatesNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public RotatedPlatesNailingConfigTab()
        {
            TAG = "RotatedPlatesNailingConfigTab";
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionRotatedPlatesConfigTab", "Rotated Plates");
            BaseImageName = "RotatedPlatesNailing_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
            
            
        }
    }
}
