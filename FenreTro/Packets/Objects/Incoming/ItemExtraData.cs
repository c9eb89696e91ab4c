namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming ItemExtraData message, as read by Parser.InItemExtraData
    /// </summary>
    public class ItemExtraData
    {
        public string ID { get; set; }
        public int Unknown { get; set; }
        public string State { get; set; }
    }
}
