namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestMeMenuSettings message, as read by Parser.OutRequestMeMenuSettings
    /// </summary>
    public class RequestMeMenuSettings
    {
    }
}
