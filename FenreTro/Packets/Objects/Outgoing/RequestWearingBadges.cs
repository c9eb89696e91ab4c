namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestWearingBadges message, as read by Parser.OutRequestWearingBadges
    /// </summary>
    public class RequestWearingBadges
    {
        public int UserID { get; set; }
    }
}
