namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing JukeBoxEventOne message, as read by Parser.OutJukeBoxEventOne
    /// </summary>
    public class JukeBoxEventOne
    {
    }
}
