namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserNameChanged message, as read by Parser.InRoomUserNameChanged
    /// </summary>
    public class RoomUserNameChanged
    {
        public int UserID { get; set; }
        public int UserRoomID { get; set; }
        public string NewUsername { get; set; }
    }
}
