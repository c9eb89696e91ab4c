namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming JukeBoxNowPlayingMessage message, as read by Parser.InJukeBoxNowPlayingMessage
    /// </summary>
    public class JukeBoxNowPlayingMessage
    {
        public int TrackID { get; set; }
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
    }
}
