namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserWhisper message, as read by Parser.OutRoomUserWhisper
    /// </summary>
    public class RoomUserWhisper
    {
        public string UsernameMessage { get; set; }
        public int Bordertype { get; set; }
    }
}
