namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestInitFriends message, as read by Parser.OutRequestInitFriends
    /// </summary>
    public class RequestInitFriends
    {
    }
}
