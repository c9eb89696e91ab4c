namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserLookAtPoint message, as read by Parser.OutRoomUserLookAtPoint
    /// </summary>
    public class RoomUserLookAtPoint
    {
        public int PosX { get; set; }
        public int PosY { get; set; }
    }
}
