namespace FenreTro.HabboAPI.XML
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root of the figure map XML: one child element per library
    /// </summary>
    public class figuremap
    {
        [XmlElement("lib")]
        public figuremapLib[] lib { get; set; }
    }

    /// <summary>
    /// One library of the figure map with the parts it holds
    /// </summary>
    public class figuremapLib
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string revision { get; set; }

        [XmlElement("part")]
        public figuremapLibPart[] part { get; set; }
    }

    /// <summary>
    /// One part element of a figure map library
    /// </summary>
    public class figuremapLibPart
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string type { get; set; }
    }
}
