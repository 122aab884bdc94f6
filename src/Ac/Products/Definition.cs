using System.Xml.Serialization;

namespace Ac.Products
{
    /// <summary>The identity of a package or a component.</summary>
    public class Definition
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int VersionMajor { get; set; }
    }
}
