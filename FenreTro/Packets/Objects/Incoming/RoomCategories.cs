/*
 * Holds room categories as a count and a list; each category has an integer, a name, three flags
 * and two strings. The count field is separate and is not derived from the list.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming RoomCategories message, as read by Parser.InRoomCategories
    /// </summary>
    public class RoomCategories
    {
        public int CategoriesCount { get; set; }
        public List<RoomCategories_Category> Categories { get; set; }
    }

    public class RoomCategories_Category
    {
        public int Unknown1 { get; set; }
        public string Name { get; set; }
        public bool Unknown2 { get; set; }
        public bool Unknown3 { get; set; }
        public string Unknown4 { get; set; }
        public string Unknown5 { get; set; }
        public bool Unknown6 { get; set; }
    }
}
