namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestRoomLoad message, as read by Parser.OutRequestRoomLoad
    /// </summary>
    public class RequestRoomLoad
    {
        public int ID { get; set; }
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
    }
}
