namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomModel message, as read by Parser.InRoomModel
    /// </summary>
    public class RoomModel
    {
        public string Model { get; set; }
        public int ID { get; set; }
    }
}
