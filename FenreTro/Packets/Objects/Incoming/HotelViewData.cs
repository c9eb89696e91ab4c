namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming HotelViewData message, as read by Parser.InHotelViewData
    /// </summary>
    public class HotelViewData
    {
        public string Unknown1 { get; set; }
        public string Unknown2 { get; set; }
    }
}
