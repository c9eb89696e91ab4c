namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing JukeBoxEventTwo message, as read by Parser.OutJukeBoxEventTwo
    /// </summary>
    public class JukeBoxEventTwo
    {
    }
}
