using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ac.Products
{
    /// <summary>A product package: its definition, version, components and parameters.</summary>
    public class Package
    {
        public Definition Definition { get; set; } = new Definition();

        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlAttribute]
        public int VersionMinor { get; set; }

        [XmlAttribute]
        public int VersionBuild { get; set; }

        public List<Component> Components { get; set; } = new List<Component>();

        public Parameters Parameters { get; set; } = new Parameters();
    }
}
