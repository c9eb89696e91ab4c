/*
 * Holds a parsed RoomUsersGuildBadges message: a badge count and a list of ID and Avatar entries.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming RoomUsersGuildBadges message, as read by Parser.InRoomUsersGuildBadges
    /// </summary>
    public class RoomUsersGuildBadges
    {
        /// <summary>
        /// Set on its own; nothing here ties it to Badges.Count.
        /// </summary>
        public int BadgesCount { get; set; }
        public List<RoomUsersGuildBadges_Badge> Badges { get; set; }
    }

    public class RoomUsersGuildBadges_Badge
    {
        public int ID { get; set; }
        public string Avatar { get; set; }
    }
}
