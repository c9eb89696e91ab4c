namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserAction message, as read by Parser.InRoomUserAction
    /// </summary>
    public class RoomUserAction
    {
        public int UserRoomID { get; set; }
        public int Action { get; set; }
    }
}
