namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserDropHandItem message, as read by Parser.OutRoomUserDropHandItem
    /// </summary>
    public class RoomUserDropHandItem
    {
    }
}
