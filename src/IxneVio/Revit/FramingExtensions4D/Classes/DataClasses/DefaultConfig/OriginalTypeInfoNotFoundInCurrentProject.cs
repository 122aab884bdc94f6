/*
 * Captures a type's name, family name, UID, width and depth as a standalone record, copied from a
 * CommonTypeInfoBase, a SerializedType, or plain values. The IsEqaulTo overloads match this record
 * back against either source kind by name, family name and UID only, so width and depth are
 * carried along but never affect matching.
 */
namespace IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        public string
            TypeName
        { get; set; }
        /// <summary>
        /// Get-only, so the family name is fixed once a constructor assigns it, while the other
        /// properties stay settable.
        /// </summary>
        public string
            TypeFamilyName
        { get; }
        public string
            TypeUID
        { get; set; }

        public double
            Width
        { get; set; }
        public double
            Depth
        { get; set; }

        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            this.TypeName = commonTypeInfo.TypeName;
            this.TypeFamilyName = commonTypeInfo.TypeFamilyName;
            this.TypeUID = commonTypeInfo.TypeUID;

            this.Width = commonTypeInfo.Width;
            this.Depth = commonTypeInfo.Depth;
        }

        public OriginalTypeInfoNotFoundInCurrentProject(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            this.TypeName = commonTypeInfo.TypeName;
            this.TypeFamilyName = commonTypeInfo.TypeFamilyName;
            this.TypeUID = commonTypeInfo.TypeUID;

            this.Width = commonTypeInfo.Width;
            this.Depth = commonTypeInfo.Depth;
        }

        /// <summary>
        /// Parameter order differs from property order: family name comes before type name.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
        {
            this.TypeFamilyName = typeFamilyName;
            this.TypeName = typeName;
            this.TypeUID = typeUid;

            this.Width = width;
            this.Depth = depth;
        }

        /// <summary>
        /// Null gives false, and all three strings must match exactly and case-sensitively, so the
        /// same UID under a renamed type counts as different.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            return commonTypeInfo != null && (
                  commonTypeInfo.TypeName == this.TypeName
                && commonTypeInfo.TypeFamilyName == this.TypeFamilyName
                && commonTypeInfo.TypeUID == this.TypeUID);
        }

        public bool IsEqaulTo(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            return !(commonTypeInfo is null) && (
                  commonTypeInfo.TypeName == this.TypeName
                && commonTypeInfo.TypeFamilyName == this.TypeFamilyName
                && commonTypeInfo.TypeUID == this.TypeUID);
        }
    }
}
