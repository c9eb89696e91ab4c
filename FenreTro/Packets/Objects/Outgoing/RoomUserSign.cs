namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserSign message, as read by Parser.OutRoomUserSign
    /// </summary>
    public class RoomUserSign
    {
        public int Sign { get; set; }
    }
}
