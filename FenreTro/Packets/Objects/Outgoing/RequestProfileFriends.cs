namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestProfileFriends message, as read by Parser.OutRequestProfileFriends
    /// </summary>
    public class RequestProfileFriends
    {
        public int UserID { get; set; }
    }
}
