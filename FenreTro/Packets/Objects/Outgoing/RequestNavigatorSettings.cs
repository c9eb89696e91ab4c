namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestNavigatorSettings message, as read by Parser.OutRequestNavigatorSettings
    /// </summary>
    public class RequestNavigatorSettings
    {
    }
}
