/*
 * Flat record of nine fields that alternate integer and string, starting and ending with an
 * integer. The class only stores values and does no checking or conversion.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming NewNavigatorMetaData message, as read by Parser.InNewNavigatorMetaData
    /// </summary>
    public class NewNavigatorMetaData
    {
        public int Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public string Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public string Unknown6 { get; set; }
        public int Unknown7 { get; set; }
        public string Unknown8 { get; set; }
        public int Unknown9 { get; set; }
    }
}
