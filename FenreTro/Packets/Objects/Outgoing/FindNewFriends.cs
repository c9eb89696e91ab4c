namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing FindNewFriends message, as read by Parser.OutFindNewFriends
    /// </summary>
    public class FindNewFriends
    {
    }
}
