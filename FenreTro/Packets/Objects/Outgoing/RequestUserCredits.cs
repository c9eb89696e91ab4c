namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestUserCredits message, as read by Parser.OutRequestUserCredits
    /// </summary>
    public class RequestUserCredits
    {
    }
}
