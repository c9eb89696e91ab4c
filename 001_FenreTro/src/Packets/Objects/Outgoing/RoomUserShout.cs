namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserShout message, as read by Parser.OutRoomUserShout
    /// </summary>
    public class RoomUserShout
    {
        public string Message { get; set; }
        public int Bordertype { get; set; }
    }
}
