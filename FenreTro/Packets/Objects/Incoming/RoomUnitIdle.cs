namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUnitIdle message, as read by Parser.InRoomUnitIdle
    /// </summary>
    public class RoomUnitIdle
    {
        public int UserRoomID { get; set; }
        public bool Busy { get; set; }
    }
}
