namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing JukeBoxAddSoundTrack message, as read by Parser.OutJukeBoxAddSoundTrack
    /// </summary>
    public class JukeBoxAddSoundTrack
    {
        public int TrackID { get; set; }
        public int Position { get; set; }
    }
}
