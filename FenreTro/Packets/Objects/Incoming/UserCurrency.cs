/*
 * Holds a currency message as twenty-three unnamed ints, Unknown1 through Unknown23, with no list
 * or count.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserCurrency message, as read by Parser.InUserCurrency
    /// </summary>
    public class UserCurrency
    {
        /// <summary>
        /// These are plain ints with no checks here, so zero and negative values are accepted.
        /// </summary>
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public int Unknown7 { get; set; }
        public int Unknown8 { get; set; }
        public int Unknown9 { get; set; }
        public int Unknown10 { get; set; }
        public int Unknown11 { get; set; }
        public int Unknown12 { get; set; }
        public int Unknown13 { get; set; }
        public int Unknown14 { get; set; }
        public int Unknown15 { get; set; }
        public int Unknown16 { get; set; }
        public int Unknown17 { get; set; }
        public int Unknown18 { get; set; }
        public int Unknown19 { get; set; }
        public int Unknown20 { get; set; }
        public int Unknown21 { get; set; }
        public int Unknown22 { get; set; }
        /// <summary>
        /// Like every property here, it stays 0 unless something sets it.
        /// </summary>
        public int Unknown23 { get; set; }
    }
}
