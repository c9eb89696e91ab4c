namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestRoomCategories message, as read by Parser.OutRequestRoomCategories
    /// </summary>
    public class RequestRoomCategories
    {
    }
}
