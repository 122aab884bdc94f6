using System.Xml.Serialization;

namespace Ac.Products
{
    /// <summary>A package as installed on this machine: the package and the language it was installed in.</summary>
    public class InstalledPackage
    {
        [XmlAttribute]
        public string Language { get; set; } = "en";

        public Package Package { get; set; }
    }
}
