namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserRemove message, as read by Parser.InRoomUserRemove
    /// </summary>
    public class RoomUserRemove
    {
        public string UserRoomID { get; set; }
    }
}
