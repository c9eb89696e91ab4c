namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserStopTyping message, as read by Parser.OutRoomUserStopTyping
    /// </summary>
    public class RoomUserStopTyping
    {
    }
}
