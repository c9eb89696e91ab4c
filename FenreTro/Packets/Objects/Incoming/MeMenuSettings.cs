/*
 * Plain settings record of eight fields, five integers and three booleans, kept in declaration
 * order. It has no behaviour and no defaults beyond zero and false.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming MeMenuSettings message, as read by Parser.InMeMenuSettings
    /// </summary>
    public class MeMenuSettings
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public bool Unknown4 { get; set; }
        public bool Unknown5 { get; set; }
        public bool Unknown6 { get; set; }
        public int Unknown7 { get; set; }
        public int Unknown8 { get; set; }
    }
}
