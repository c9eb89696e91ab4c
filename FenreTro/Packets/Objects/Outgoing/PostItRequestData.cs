namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing PostItRequestData message, as read by Parser.OutPostItRequestData
    /// </summary>
    public class PostItRequestData
    {
        public int ID { get; set; }
    }
}
