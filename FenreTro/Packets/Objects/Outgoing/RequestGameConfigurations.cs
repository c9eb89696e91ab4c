namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestGameConfigurations message, as read by Parser.OutRequestGameConfigurations
    /// </summary>
    public class RequestGameConfigurations
    {
    }
}
