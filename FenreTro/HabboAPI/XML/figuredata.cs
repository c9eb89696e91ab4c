namespace FenreTro.HabboAPI.XML
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root of the figure data XML: the colour palettes and the set types
    /// </summary>
    public class figuredata
    {
        [XmlArrayItem("palette")]
        public figuredataPalette[] colors { get; set; }

        [XmlArrayItem("settype")]
        public figuredataSettype[] sets { get; set; }
    }

    /// <summary>
    /// One palette of the colors section
    /// </summary>
    public class figuredataPalette
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlElement("color")]
        public figuredataPaletteColor[] color { get; set; }
    }

    /// <summary>
    /// One colour of a palette; the element's text is the colour value
    /// </summary>
    public class figuredataPaletteColor
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string index { get; set; }

        [XmlAttribute]
        public string club { get; set; }

        [XmlAttribute]
        public string selectable { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// One set type of the sets section, with the sets of that type
    /// </summary>
    public class figuredataSettype
    {
        [XmlAttribute]
        public string type { get; set; }

        [XmlAttribute]
        public string paletteid { get; set; }

        [XmlAttribute]
        public string mand_m_0 { get; set; }

        [XmlAttribute]
        public string mand_f_0 { get; set; }

        [XmlAttribute]
        public string mand_m_1 { get; set; }

        [XmlAttribute]
        public string mand_f_1 { get; set; }

        [XmlElement("set")]
        public figuredataSettypeSet[] set { get; set; }
    }

    /// <summary>
    /// One set of a set type, with its parts
    /// </summary>
    public class figuredataSettypeSet
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string gender { get; set; }

        [XmlAttribute]
        public string club { get; set; }

        [XmlAttribute]
        public string colorable { get; set; }

        [XmlAttribute]
        public string selectable { get; set; }

        [XmlAttribute]
        public string preselectable { get; set; }

        [XmlElement("part")]
        public figuredataSettypeSetPart[] part { get; set; }
    }

    /// <summary>
    /// One part element of a set
    /// </summary>
    public class figuredataSettypeSetPart
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string type { get; set; }

        [XmlAttribute]
        public string colorable { get; set; }

        [XmlAttribute]
        public string index { get; set; }

        [XmlAttribute]
        public string colorindex { get; set; }
    }
}
