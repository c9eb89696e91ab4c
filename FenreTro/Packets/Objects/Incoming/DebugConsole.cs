namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming DebugConsole message, as read by Parser.InDebugConsole
    /// </summary>
    public class DebugConsole
    {
        public bool Unknown { get; set; }
    }
}
