namespace FenreTro.Packets.Objects.Outgoing
{
    using System.Collections.Generic;

    /// <summary>
    /// Outgoing JukeBoxRequestTrackData message, as read by Parser.OutJukeBoxRequestTrackData
    /// </summary>
    public class JukeBoxRequestTrackData
    {
        public int TracksCount { get; set; }
        public List<JukeBoxRequestTrackData_Track> Tracks { get; set; }
    }

    public class JukeBoxRequestTrackData_Track
    {
        public int ID { get; set; }
    }
}
