namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing HotelViewRequestBonusRare message, as read by Parser.OutHotelViewRequestBonusRare
    /// </summary>
    public class HotelViewRequestBonusRare
    {
    }
}
