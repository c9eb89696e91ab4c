namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomEntryInfo message, as read by Parser.InRoomEntryInfo
    /// </summary>
    public class RoomEntryInfo
    {
        public int Unknown1 { get; set; }
        public bool Unknown2 { get; set; }
    }
}
