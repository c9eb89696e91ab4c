namespace FenreTro.HabboAPI.XML
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root of the effect map XML: one child element per effect
    /// </summary>
    public class effectmap
    {
        [XmlElement("effect")]
        public effectmapEffect[] effect { get; set; }
    }

    /// <summary>
    /// One effect of the effect map, described by its attributes
    /// </summary>
    public class effectmapEffect
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string lib { get; set; }

        [XmlAttribute]
        public string revision { get; set; }

        [XmlAttribute]
        public string type { get; set; }
    }
}
