using System.Xml.Serialization;

namespace Ac.Products
{
    /// <summary>One tool of a package (one ribbon panel), with its own parameters.</summary>
    public class Component
    {
        public Definition Definition { get; set; } = new Definition();

        [XmlAttribute]
        public string DisplayName { get; set; }

        public Parameters Parameters { get; set; } = new Parameters();
    }
}
