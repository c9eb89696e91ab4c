namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserHandItem message, as read by Parser.InRoomUserHandItem
    /// </summary>
    public class RoomUserHandItem
    {
        public int UserRoomID { get; set; }
        public int ItemID { get; set; }
    }
}
