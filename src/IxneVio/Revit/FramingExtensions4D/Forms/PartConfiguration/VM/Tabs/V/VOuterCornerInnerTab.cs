/*
 * Sets up the V-corner tab for the outer corner's inner sheathing, with base image
 * LConnectionTree_Tab1 taken from the V Outer-Corner-Inner-Sheating folder rather than the L one.
 * IsModification is a plain settable flag.
 */
using Ac.Mui;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }


    }

    
}
