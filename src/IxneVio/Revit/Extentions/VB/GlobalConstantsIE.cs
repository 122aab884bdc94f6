/*
 * Central store of shared string keys and switches: the rules configuration file names and
 * version, element parameter names, rule parameter keys with their expected order, and a few
 * feature flags. Most values are compile-time constants; the two flags and the order list are
 * static fields, so a change made at runtime is seen by every caller in the process.
 */
using System.Collections.Generic;

namespace IxneVio.Revit.Extentions.VB
{
    public class GlobalConstantsIE
    {
        internal const string RulesConfigurationChangesVersion = "1.1";
        internal const string RulesConfigurationFileName = "_RulesConfiguration.xml";
        internal const string RulesConfigurationChangesFileName = "_RulesConfigurationChanges.xml";

        internal const string ElementGroupingRoomNumber = "RoomNumber";
        internal const string RoomPowerParameterName = "Design Heating Load";
        internal const string ElementTypePowerParameterName = "Power";

        internal const string HostID = "HostID";

        internal const string BeamDetailType = "Beam Detail Type";
        internal const string H3 = "H3";

        internal const string ColumnDetailType = "Column Detail Type";

        internal const string DistanceTo_ParameterName = "Distance To";


        /// <summary>
        /// Unlike the constants around it, this flag and IsSmartHangers can be reassigned at
        /// runtime.
        /// </summary>
        internal static bool ShowAdditionalParameters = true;

        internal static bool IsSmartHangers = false;
        internal const string ConnectionRotation_ParameterName = "Connection Rotation";
        /// <summary>
        /// Fixed sequence of rule parameter names, in the same spelling as the RuleParameterName
        /// constants below, though IntersectionMaxDistance is not in it. The list itself is mutable
        /// and shared.
        /// </summary>
        internal static List<string> SmartHangersRulesOrder = new List<string>
        {
            "LayoutRule",
            "LayoutRuleValue",
            "Justification",
            "SEExtension",
            "SEExtensionOption",
            "Offset",
            "ConnectionType",
            "ConnectionDirection",
            "Connect2Category",
            "IntersectionCategory",
            "IntersectionFamilyType" };

        /// <summary>
        /// The only public member; every other member is internal.
        /// </summary>
        public const string ConnectionType_RuleParameterName = "ConnectionType";
        internal const string ConnectionType_V_RuleParameterName = "V";
        internal const string ConnectionType_H_RuleParameterName = "H";

        internal const string ConnectionDirection_RuleParameterName = "ConnectionDirection";
        internal const string Connect2Category_RuleParameterName = "Connect2Category";
        internal const string IntersectionCategory_RuleParameterName = "IntersectionCategory";
        internal const string IntersectionFamilyType_RuleParameterName = "IntersectionFamilyType";
        internal const string IntersectionMaxDistance_RuleParameterName = "IntersectionMaxDistance";


        /// <summary>
        /// As const values, these flags are inlined where used, so changing them takes a rebuild.
        /// </summary>
        internal const bool AllowVerticalElementsInHorizontalFaceInsert = true;

        internal const bool AllowVerticalElementsInSplit = true;

        internal const string Rule_FieldName = "Rule";
    }
}
