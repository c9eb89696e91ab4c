namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming FriendPrivateMessage message, as read by Parser.InFriendPrivateMessage
    /// </summary>
    public class FriendPrivateMessage
    {
        public int UserID { get; set; }
        public string Message { get; set; }
        public int Unknown1 { get; set; }
        public string Unknown2 { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InFriendPrivateMessage reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:FriendPrivateMessage}"
                + "{i:" + UserID + "}"
                + "{s:" + Message + "}"
                + "{i:" + Unknown1 + "}"
                + "{s:" + Unknown2 + "}";
        }
    }
}
