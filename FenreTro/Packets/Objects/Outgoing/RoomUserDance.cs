namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserDance message, as read by Parser.OutRoomUserDance
    /// </summary>
    public class RoomUserDance
    {
        public int Dancetype { get; set; }
    }
}
