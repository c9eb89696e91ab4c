namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomOwner message, as read by Parser.InRoomOwner
    /// </summary>
    public class RoomOwner
    {
    }
}
