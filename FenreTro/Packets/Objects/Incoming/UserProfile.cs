/*
 * Holds incoming profile data in two plain classes: UserProfile carries the user's fields plus a
 * Rooms list of UserProfile_Room entries. Neither class has logic, so nothing keeps RoomsCount
 * equal to Rooms.Count, and Rooms stays null until something assigns it.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming UserProfile message, as read by Parser.InUserProfile
    /// </summary>
    public class UserProfile
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Figure { get; set; }
        public string Motto { get; set; }
        public int ActivityPoints { get; set; }
        public int Friends { get; set; }
        public bool IsFriend { get; set; }
        public bool FriendrequestSent { get; set; }
        public bool IsOnline { get; set; }
        public int RoomsCount { get; set; }
        public List<UserProfile_Room> Rooms { get; set; }
        public int LastLoginSecs { get; set; }
        public bool Unknown { get; set; }
    }

    /// <summary>
    /// One room entry in UserProfile.Rooms, holding values only, with no link back to its profile.
    /// </summary>
    public class UserProfile_Room
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Avatar { get; set; }
        public string Color1 { get; set; }
        public string Color2 { get; set; }
        public bool Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public bool Unknown3 { get; set; }
    }
}
