namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming JukeBoxTrackCode message, as read by Parser.InJukeBoxTrackCode
    /// </summary>
    public class JukeBoxTrackCode
    {
        public string Code { get; set; }
        public int ID { get; set; }
    }
}
