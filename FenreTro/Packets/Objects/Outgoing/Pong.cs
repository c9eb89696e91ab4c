namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing Pong message, as read by Parser.OutPong
    /// </summary>
    public class Pong
    {
    }
}
