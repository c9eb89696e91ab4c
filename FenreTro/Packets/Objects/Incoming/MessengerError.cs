namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming MessengerError message, as read by Parser.InMessengerError
    /// </summary>
    public class MessengerError
    {
        public int ErrorCode { get; set; }
    }
}
