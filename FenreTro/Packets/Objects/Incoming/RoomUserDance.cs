namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserDance message, as read by Parser.InRoomUserDance
    /// </summary>
    public class RoomUserDance
    {
        public int UserRoomID { get; set; }
        public int DanceType { get; set; }
    }
}
