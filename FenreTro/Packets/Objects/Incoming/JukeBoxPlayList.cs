/*
 * Plain data holders for an incoming JukeBoxPlayList message: an unnamed int, a track count and a
 * list of tracks, each an unnamed int and an ID.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming JukeBoxPlayList message, as read by Parser.InJukeBoxPlayList
    /// </summary>
    public class JukeBoxPlayList
    {
        public int Unknown { get; set; }
        public int TracksCount { get; set; }
        public List<JukeBoxPlayList_Track> Tracks { get; set; }
    }

    public class JukeBoxPlayList_Track
    {
        public int Unknown { get; set; }
        public int ID { get; set; }
    }
}
