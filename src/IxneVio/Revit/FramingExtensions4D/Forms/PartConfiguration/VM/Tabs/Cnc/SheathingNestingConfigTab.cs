/*
 * Builds the sheathing nesting tab on TreeViewTabProviderBase rather than on the mouse-move image
 * base. It sets only a TAG and two captions, both resolved from localization keys and defaults
 * that the caller supplies. No image path is assigned, and SetDefaultImages is not called.
 */
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingNestingConfigTab : TreeViewTabProviderBase
    {
        public SheathingNestingConfigTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "SheathingNestingTab";
            DisplayName =FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        }

        
    }
}
