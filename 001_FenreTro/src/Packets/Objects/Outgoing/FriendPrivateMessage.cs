namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing FriendPrivateMessage message, as read by Parser.OutFriendPrivateMessage
    /// </summary>
    public class FriendPrivateMessage
    {
        public int UserID { get; set; }
        public string Message { get; set; }
    }
}
