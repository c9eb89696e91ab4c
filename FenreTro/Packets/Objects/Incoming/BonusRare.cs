namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming BonusRare message, as read by Parser.InBonusRare
    /// </summary>
    public class BonusRare
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
    }
}
