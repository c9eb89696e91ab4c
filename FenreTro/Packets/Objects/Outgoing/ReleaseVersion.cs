namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing ReleaseVersion message, as read by Parser.OutReleaseVersion
    /// </summary>
    public class ReleaseVersion
    {
        public string Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
    }
}
