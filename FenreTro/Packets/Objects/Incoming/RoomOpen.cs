namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomOpen message, as read by Parser.InRoomOpen
    /// </summary>
    public class RoomOpen
    {
    }
}
