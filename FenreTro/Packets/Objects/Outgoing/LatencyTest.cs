namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing LatencyTest message, as read by Parser.OutLatencyTest
    /// </summary>
    public class LatencyTest
    {
    }
}
