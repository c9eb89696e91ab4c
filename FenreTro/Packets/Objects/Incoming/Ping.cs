namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming Ping message, as read by Parser.InPing
    /// </summary>
    public class Ping
    {
    }
}
