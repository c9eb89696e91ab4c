namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomScore message, as read by Parser.InRoomScore
    /// </summary>
    public class RoomScore
    {
        public int Unknown1 { get; set; }
        public bool Unknown2 { get; set; }
    }
}
