/*
 * Holds one incoming effects message as eleven int and two bool properties with no behavior, and
 * no list or count, so each instance carries exactly one fixed set of values.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserEffectsList message, as read by Parser.InUserEffectsList
    /// </summary>
    public class UserEffectsList
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public bool Unknown7 { get; set; }
        public int Unknown8 { get; set; }
        public int Unknown9 { get; set; }
        public int Unknown10 { get; set; }
        public int Unknown11 { get; set; }
        public int Unknown12 { get; set; }
        public bool Unknown13 { get; set; }
    }
}
