namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing CatalogBuyItemAsGift message, as read by Parser.OutCatalogBuyItemAsGift
    /// </summary>
    public class CatalogBuyItemAsGift
    {
        public int FurniID { get; set; }
        public int Furnitype { get; set; }
        public string Unknown1 { get; set; }
        public string ReceiverUsername { get; set; }
        public string Message { get; set; }
        public int Color { get; set; }
        public int GiftBox { get; set; }
        public int GiftBoxDecoration { get; set; }
        public bool Unknown2 { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutCatalogBuyItemAsGift reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:CatalogBuyItemAsGift}"
                + "{i:" + FurniID + "}"
                + "{i:" + Furnitype + "}"
                + "{s:" + Unknown1 + "}"
                + "{s:" + ReceiverUsername + "}"
                + "{s:" + Message + "}"
                + "{i:" + Color + "}"
                + "{i:" + GiftBox + "}"
                + "{i:" + GiftBoxDecoration + "}"
                + "{b:" + (Unknown2 ? "true" : "false") + "}";
        }
    }
}
