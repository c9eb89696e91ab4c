namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserTyping message, as read by Parser.InRoomUserTyping
    /// </summary>
    public class RoomUserTyping
    {
        public int UserRoomID { get; set; }
        public int TypingBubbles { get; set; }
    }
}
