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
            string path = Path.Combine(Path.GetDirectoryName(typeof(CurrentPackage).Assembly.Location), FileName);
            if (!File.Exists(path))
                return null;
            using (var stream = File.OpenRead(path))
                return (InstalledPackage)new XmlSerializer(typeof(InstalledPackage)).Deserialize(stream);
        }
    }
}
