namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing ToggleFloorItem message, as read by Parser.OutToggleFloorItem
    /// </summary>
    public class ToggleFloorItem
    {
        public int ID { get; set; }
        public int Toggle { get; set; }
    }
}
