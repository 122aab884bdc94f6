/*
 * Sets up the position marking tab for nailers. The TAG string drops the Provider suffix of the
 * class name. The constructor fills in the tag, the localized caption and the CNC image values,
 * then calls SetDefaultImages. RefreshTabImages has an empty body.
 */
using Ac.Mui;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            TAG = "NailersMarkingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(IxneVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig.AdvancedConfigVM settings)
        {


        }
    }

   
}
