/*
 * Holds type settings for vertical and horizontal elements as plain settable properties, with no
 * logic or validation; both sides use the same settings shape.
 */
using IxneVio.Revit.FramingExtensions4D.Forms.RP;
using IxneVio.Common;

namespace IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class VerticalAndHorizontalTypesVM
    {
        public TypeSettingsVM VerticalElementsSettings { get; set; }

        public TypeSettingsVM HorizontalElementsSettings { get; set; }

	}

	/// <summary>
	/// Both sides share this class, so a property added here applies to vertical and horizontal
	/// elements alike.
	/// </summary>
	public class TypeSettingsVM
	{
		public RuleParameterExtended SelectedType { get; set; }

		public RuleParameterExtended Width { get; set; }

		public RuleParameterExtended Depth { get; set; }

		public RuleParameterExtended DepthByLayer { get; set; }

		public RuleParameterExtended UseForAll { get; set; }

	}
}
