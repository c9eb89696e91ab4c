namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserAction message, as read by Parser.OutRoomUserAction
    /// </summary>
    public class RoomUserAction
    {
        public int Actiontype { get; set; }
    }
}
