/*
 * Classes that XmlSerializer maps onto a configuration document whose appSettings element holds
 * key/value add entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxneVio.Licensing;

[XmlRoot("configuration")]
public class DistributorConfiguration
{
    [XmlElement("appSettings")]
    public AppSettings AppSettings { get; set; }
}

public class AppSettings
{
    /// <summary>
    /// Each repeated add element becomes one list item, with no wrapping list element.
    /// </summary>
    [XmlElement("add")]
    public List<AddElement> Adds { get; set; }
}

public class AddElement
{
    [XmlAttribute("key")]
    public string Key { get; set; }

    [XmlAttribute("value")]
    public string Value { get; set; }
}
