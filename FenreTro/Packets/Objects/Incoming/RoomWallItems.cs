/*
 * Holds a wall items message: a list of owner ID and name pairs and a list of wall furni. Each
 * list has its own count property, and nothing here ties that count to the list's size.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming RoomWallItems message, as read by Parser.InRoomWallItems
    /// </summary>
    public class RoomWallItems
    {
        public int RoomOwnersCount { get; set; }
        public List<RoomWallItems_RoomOwner> RoomOwners { get; set; }
        public int FurnisCount { get; set; }
        public List<RoomWallItems_Furni> Furnis { get; set; }
    }

    public class RoomWallItems_RoomOwner
    {
        public int ID { get; set; }
        public string Username { get; set; }
    }

    public class RoomWallItems_Furni
    {
        /// <summary>
        /// The furni ID is a string here, unlike the integer owner IDs.
        /// </summary>
        public string ID { get; set; }
        public int Type { get; set; }
        public string Position { get; set; }
        public string Details { get; set; }
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int OwnerID { get; set; }
    }
}
