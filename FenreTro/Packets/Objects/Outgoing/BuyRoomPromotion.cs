namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing BuyRoomPromotion message, as read by Parser.OutBuyRoomPromotion
    /// </summary>
    public class BuyRoomPromotion
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int RoomID { get; set; }
        public string Name { get; set; }
        public bool Unknown3 { get; set; }
        public string Description { get; set; }
        public int Category { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutBuyRoomPromotion reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:BuyRoomPromotion}"
                + "{i:" + Unknown1 + "}"
                + "{i:" + Unknown2 + "}"
                + "{i:" + RoomID + "}"
                + "{s:" + Name + "}"
                + "{b:" + (Unknown3 ? "true" : "false") + "}"
                + "{s:" + Description + "}"
                + "{i:" + Category + "}";
        }
    }
}
