namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing FriendPrivateMessage message, as read by Parser.OutFriendPrivateMessage
    /// </summary>
    public class FriendPrivateMessage
    {
        public int UserID { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutFriendPrivateMessage reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:FriendPrivateMessage}"
                + "{i:" + UserID + "}"
                + "{s:" + Message + "}";
        }
    }
}
