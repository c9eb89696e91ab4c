namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomPaint message, as read by Parser.InRoomPaint
    /// </summary>
    public class RoomPaint
    {
        public string Type { get; set; }
        public string Position { get; set; }
    }
}
