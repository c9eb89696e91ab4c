namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming NewNavigatorSettings message, as read by Parser.InNewNavigatorSettings
    /// </summary>
    public class NewNavigatorSettings
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public bool Unknown5 { get; set; }
        public int Unknown6 { get; set; }
    }
}
