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
    }
}
