namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming JukeBoxMySongs message, as read by Parser.InJukeBoxMySongs
    /// </summary>
    public class JukeBoxMySongs
    {
        public int Unknown { get; set; }
    }
}
