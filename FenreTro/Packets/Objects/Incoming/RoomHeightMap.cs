namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomHeightMap message, as read by Parser.InRoomHeightMap
    /// </summary>
    public class RoomHeightMap
    {
        public string Unknown { get; set; }
        public string HeightMap { get; set; }
    }
}
