namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestTargetOffer message, as read by Parser.OutRequestTargetOffer
    /// </summary>
    public class RequestTargetOffer
    {
    }
}
