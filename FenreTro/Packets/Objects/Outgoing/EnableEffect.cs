namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing EnableEffect message, as read by Parser.OutEnableEffect
    /// </summary>
    public class EnableEffect
    {
        public int ID { get; set; }
    }
}
