namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserStartTyping message, as read by Parser.OutRoomUserStartTyping
    /// </summary>
    public class RoomUserStartTyping
    {
    }
}
