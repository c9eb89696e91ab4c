namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestNewNavigatorData message, as read by Parser.OutRequestNewNavigatorData
    /// </summary>
    public class RequestNewNavigatorData
    {
    }
}
