namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomRights message, as read by Parser.InRoomRights
    /// </summary>
    public class RoomRights
    {
        public int Rights { get; set; }
    }
}
