namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing CatalogBuyItem message, as read by Parser.OutCatalogBuyItem
    /// </summary>
    public class CatalogBuyItem
    {
        public int ID { get; set; }
        public int Type { get; set; }
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
    }
}
