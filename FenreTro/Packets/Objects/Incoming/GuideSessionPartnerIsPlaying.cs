namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming GuideSessionPartnerIsPlaying message, as read by Parser.InGuideSessionPartnerIsPlaying
    /// </summary>
    public class GuideSessionPartnerIsPlaying
    {
        public bool PartnerIsPlaying { get; set; }
    }
}
