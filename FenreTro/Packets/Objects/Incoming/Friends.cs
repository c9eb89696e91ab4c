/*
 * Plain data holders for an incoming Friends message: two header ints, a count, then a list of
 * Friends_Friend entries holding ID, name, figure, motto and unnamed fields.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming Friends message, as read by Parser.InFriends
    /// </summary>
    public class Friends
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int FriendsCount { get; set; }
        /// <summary>
        /// FriendsList has no initializer and is null until assigned; FriendsCount is stored
        /// separately and is not derived from it.
        /// </summary>
        public List<Friends_Friend> FriendsList { get; set; }
    }

    public class Friends_Friend
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Unknown1 { get; set; }
        public bool Unknown2 { get; set; }
        public bool Unknown3 { get; set; }
        public string Figure { get; set; }
        public int Unknown4 { get; set; }
        public string Motto { get; set; }
        public bool Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public bool Unknown7 { get; set; }
        public bool Unknown8 { get; set; }
        public bool Unknown9 { get; set; }
        public bool Unknown10 { get; set; }
    }
}
