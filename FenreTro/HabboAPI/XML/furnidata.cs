namespace FenreTro.HabboAPI.XML
{
    using System.Xml.Serialization;

    /// <summary>
    /// Root of the furnidata XML: the room item and the wall item sections
    /// </summary>
    public class furnidata
    {
        [XmlArrayItem("furnitype")]
        public furnidataRoomitemtypesFurnitype[] roomitemtypes { get; set; }

        [XmlArrayItem("furnitype")]
        public furnidataFurnitype[] wallitemtypes { get; set; }
    }

    /// <summary>
    /// One furnitype element: the attributes and child elements that both sections share
    /// </summary>
    public class furnidataFurnitype
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string classname { get; set; }

        public string revision { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string adurl { get; set; }
        public string offerid { get; set; }
        public string buyout { get; set; }
        public string rentofferid { get; set; }
        public string rentbuyout { get; set; }
        public string bc { get; set; }
        public string excludeddynamic { get; set; }
        public string specialtype { get; set; }
        public string furniline { get; set; }
    }

    /// <summary>
    /// One furnitype element of the roomitemtypes section, with the room-only child elements
    /// </summary>
    public class furnidataRoomitemtypesFurnitype : furnidataFurnitype
    {
        public string canlayon { get; set; }
        public string cansiton { get; set; }
        public string canstandon { get; set; }
        public string customparams { get; set; }
        public string defaultdir { get; set; }

        [XmlArrayItem("color")]
        public string[] partcolors { get; set; }

        public string xdim { get; set; }
        public string ydim { get; set; }
    }
}
