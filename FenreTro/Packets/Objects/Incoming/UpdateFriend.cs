/*
 * Holds a friend update message: a leading int, a count, and one entry per changed friend with ID,
 * name, figure, motto, online and in-room flags, and several unnamed values.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming UpdateFriend message, as read by Parser.InUpdateFriend
    /// </summary>
    public class UpdateFriend
    {
        public int Unknown { get; set; }
        /// <summary>
        /// Nothing in this code ties this to Friends.Count.
        /// </summary>
        public int FriendsUpdateCount { get; set; }
        public List<UpdateFriend_Friend> Friends { get; set; }
    }

    public class UpdateFriend_Friend
    {
        public int Unknown1 { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public int Unknown2 { get; set; }
        /// <summary>
        /// Online and InRoom are separate flags; nothing here requires one to imply the other.
        /// </summary>
        public bool Online { get; set; }
        public bool InRoom { get; set; }
        public string Figure { get; set; }
        public int Display { get; set; }
        public string Motto { get; set; }
        public string NameBrackets { get; set; }
        public string Unknown3 { get; set; }
        public bool Unknown4 { get; set; }
        public bool Unknown5 { get; set; }
        public bool OnTop { get; set; }
        public string Unknown6 { get; set; }
    }
}
