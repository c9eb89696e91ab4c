namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestNewNavigatorRooms message, as read by Parser.OutRequestNewNavigatorRooms
    /// </summary>
    public class RequestNewNavigatorRooms
    {
        public string Unknown1 { get; set; }
        public string Unknown2 { get; set; }
    }
}
