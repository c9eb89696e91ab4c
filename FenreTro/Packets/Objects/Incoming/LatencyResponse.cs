namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming LatencyResponse message, as read by Parser.InLatencyResponse
    /// </summary>
    public class LatencyResponse
    {
        public int Latency { get; set; }
    }
}
