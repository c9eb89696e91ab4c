namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming BuildersClubExpired message, as read by Parser.InBuildersClubExpired
    /// </summary>
    public class BuildersClubExpired
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
    }
}
