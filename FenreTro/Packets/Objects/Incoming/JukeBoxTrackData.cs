/*
 * Holds a track list message: a count and a list of tracks, each with an ID, code, name, data and
 * publisher. The count is stored separately, and nothing here ties it to the list.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming JukeBoxTrackData message, as read by Parser.InJukeBoxTrackData
    /// </summary>
    public class JukeBoxTrackData
    {
        public int TracksCount { get; set; }
        public List<JukeBoxTrackData_Track> Tracks { get; set; }
    }

    public class JukeBoxTrackData_Track
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Data { get; set; }
        public int PublisherID { get; set; }
        public string Publishername { get; set; }
    }
}
