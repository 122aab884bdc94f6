/*
 * Sets up the V-corner tab for the inner corner's outer sheathing, with a key-only Localization
 * caption and base image LConnectionTree_Tab4 from the V Inner-Corner-Outer-Sheating folder. It
 * shares its TAG with the L and V corner tabs.
 */
using Ac.Mui;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }


    }

    
}
