namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming PickMonthlyClubGiftNotification message, as read by Parser.InPickMonthlyClubGiftNotification
    /// </summary>
    public class PickMonthlyClubGiftNotification
    {
        public int Unknown { get; set; }
    }
}
