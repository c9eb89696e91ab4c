namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestFriends message, as read by Parser.OutRequestFriends
    /// </summary>
    public class RequestFriends
    {
    }
}
