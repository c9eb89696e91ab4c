namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserSit message, as read by Parser.OutRoomUserSit
    /// </summary>
    public class RoomUserSit
    {
        public int SitToggle { get; set; }
    }
}
