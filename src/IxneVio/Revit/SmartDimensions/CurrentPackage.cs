using System.IO;
using System.Xml.Serialization;
using Ac.Products;

namespace IxneVio.Revit.SmartDimensions
{
    /// <summary>
    /// The installed package, read from the package definition shipped beside the add-in; null when
    /// that file is missing.
    /// </summary>
    public static class CurrentPackage
    {
        public const string FileName = "IxneVio.Revit.SmartDimensions.package.xml";

        static InstalledPackage installedPackage;

        public static InstalledPackage InstalledPackage => installedPackage ?? (installedPackage = Load());

        public static Package Package => InstalledPackage?.Package;

        static InstalledPackage Load()
        {
            // CodeBase: where the add-in was loaded from, also when the assembly is shadow-copied.
            string path = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(CurrentPackage).Assembly.CodeBase).LocalPath), FileName);
            if (!File.Exists(path))
                return null;
            using (var stream = File.OpenRead(path))
                return (InstalledPackage)new XmlSerializer(typeof(InstalledPackage)).Deserialize(stream);
        }
    }
}
