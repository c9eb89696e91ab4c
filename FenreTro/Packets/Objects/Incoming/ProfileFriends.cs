/*
 * Holds a profile's friend list: an ID, a friend count and the friends, each with a position, an
 * integer, an ID, a name and a figure. The list is null unless it is assigned.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming ProfileFriends message, as read by Parser.InProfileFriends
    /// </summary>
    public class ProfileFriends
    {
        public int ID { get; set; }
        public int FriendsCount { get; set; }
        public List<ProfileFriends_Friend> Friends { get; set; }
    }

    public class ProfileFriends_Friend
    {
        public int Position { get; set; }
        public int Others { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public string Figure { get; set; }
    }
}
