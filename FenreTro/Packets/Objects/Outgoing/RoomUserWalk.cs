namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserWalk message, as read by Parser.OutRoomUserWalk
    /// </summary>
    public class RoomUserWalk
    {
        public int PosX { get; set; }
        public int PosY { get; set; }
    }
}
