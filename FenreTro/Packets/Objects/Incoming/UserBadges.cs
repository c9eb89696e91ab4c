/*
 * Holds a parsed UserBadges message: user ID, badge count and a list of position and name entries.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming UserBadges message, as read by Parser.InUserBadges
    /// </summary>
    public class UserBadges
    {
        public int UserID { get; set; }
        /// <summary>
        /// Set on its own; nothing here ties it to Badges.Count.
        /// </summary>
        public int BadgesCount { get; set; }
        public List<UserBadges_Badge> Badges { get; set; }
    }

    public class UserBadges_Badge
    {
        public int Position { get; set; }
        public string Name { get; set; }
    }
}
