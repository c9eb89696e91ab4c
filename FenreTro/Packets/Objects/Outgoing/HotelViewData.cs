namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing HotelViewData message, as read by Parser.OutHotelViewData
    /// </summary>
    public class HotelViewData
    {
        public string Unknown { get; set; }
    }
}
