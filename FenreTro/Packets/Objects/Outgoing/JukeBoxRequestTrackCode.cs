namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing JukeBoxRequestTrackCode message, as read by Parser.OutJukeBoxRequestTrackCode
    /// </summary>
    public class JukeBoxRequestTrackCode
    {
        public string Code { get; set; }
    }
}
