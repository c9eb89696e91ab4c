namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming ForwardToRoom message, as read by Parser.InForwardToRoom
    /// </summary>
    public class ForwardToRoom
    {
        public int RoomID { get; set; }
    }
}
