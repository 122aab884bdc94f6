// Stand-in for the Revit host (Autodesk.Revit.DB): the document's units (Units, FormatOptions,
// ForgeTypeId, SpecTypeId, UnitTypeId, UnitUtils) as the wall dimensioning configuration reads them.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        /// <summary>The parameterless constructor and the setter are what the add-in's XML serializer uses.</summary>
        public ForgeTypeId() : this("") { }
        public ForgeTypeId(string typeId) { TypeId = typeId; }
        public string TypeId { get; set; }
        public bool Equals(ForgeTypeId other) => other is object && other.TypeId == TypeId;
        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);
        public override int GetHashCode() => TypeId.GetHashCode();
    }

    public static partial class SpecTypeId
    {
        public static ForgeTypeId Length => new ForgeTypeId("length");
    }

    public static partial class UnitTypeId
    {
        public static ForgeTypeId Meters => new ForgeTypeId("meters");
    }

    public static partial class UnitUtils
    {
        static readonly Dictionary<ForgeTypeId, double> perFoot = new Dictionary<ForgeTypeId, double>
        {
            { UnitTypeId.Meters, 0.3048 },
        };
        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / perFoot[unitTypeId];
        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * perFoot[unitTypeId];
    }

    public partial class FormatOptions
    {
        readonly ForgeTypeId unitTypeId;
        public FormatOptions(ForgeTypeId unitTypeId) { this.unitTypeId = unitTypeId; }
        public ForgeTypeId GetUnitTypeId() => unitTypeId;
    }

    /// <summary>The document's display units: lengths are shown in metres.</summary>
    public partial class Units
    {
        readonly Dictionary<ForgeTypeId, FormatOptions> options = new Dictionary<ForgeTypeId, FormatOptions>
        {
            { SpecTypeId.Length, new FormatOptions(UnitTypeId.Meters) },
        };
        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) => options[specTypeId];
    }

    public partial class Document
    {
        readonly Units units = new Units();
        public Units GetUnits() => units;
    }
}
