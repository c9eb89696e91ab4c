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
    }
}
