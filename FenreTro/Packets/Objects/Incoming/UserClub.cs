/*
 * Holds a club message: a Name string and ten unnamed values, which are eight ints and two bools
 * (Unknown5 and Unknown6).
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserClub message, as read by Parser.InUserClub
    /// </summary>
    public class UserClub
    {
        /// <summary>
        /// The only field here with a known meaning; the rest are only numbered.
        /// </summary>
        public string Name { get; set; }
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public bool Unknown5 { get; set; }
        public bool Unknown6 { get; set; }
        public int Unknown7 { get; set; }
        public int Unknown8 { get; set; }
        public int Unknown9 { get; set; }
        public int Unknown10 { get; set; }
    }
}
