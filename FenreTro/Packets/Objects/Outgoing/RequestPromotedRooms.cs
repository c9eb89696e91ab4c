namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestPromotedRooms message, as read by Parser.OutRequestPromotedRooms
    /// </summary>
    public class RequestPromotedRooms
    {
    }
}
