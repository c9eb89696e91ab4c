namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomPickupItem message, as read by Parser.OutRoomPickupItem
    /// </summary>
    public class RoomPickupItem
    {
        public int Unknown { get; set; }
        public int ID { get; set; }
    }
}
