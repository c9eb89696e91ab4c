namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserTalk message, as read by Parser.OutRoomUserTalk
    /// </summary>
    public class RoomUserTalk
    {
        public string Message { get; set; }
        public int Bordertype { get; set; }
        public int Unknown { get; set; }
    }
}
