namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing ToggleWallItem message, as read by Parser.OutToggleWallItem
    /// </summary>
    public class ToggleWallItem
    {
        public int ID { get; set; }
        public int Toggle { get; set; }
    }
}
