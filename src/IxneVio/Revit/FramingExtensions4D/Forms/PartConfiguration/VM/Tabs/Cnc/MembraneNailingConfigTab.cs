/*
 * Sets up the membrane nailing tab with a fixed tag, a localized caption and its own base image in
 * the shared CNC image folder. No group box caption is set here, and RefreshTabImages leaves the
 * tab unchanged.
 */
using IxneVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab: MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            // Called last, once both image properties hold this tab's values.
            SetDefaultImages();
        }


        public void RefreshTabImages(AdvancedConfigVM settings)
        {
           
        }
    }
}
