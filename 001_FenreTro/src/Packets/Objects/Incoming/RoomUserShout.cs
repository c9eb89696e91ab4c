namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserShout message, as read by Parser.InRoomUserShout
    /// </summary>
    public class RoomUserShout
    {
        public int UserRoomID { get; set; }
        public string Message { get; set; }
        public int Unknown1 { get; set; }
        public int BorderType { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }
}
