/*
 * Holds one incoming user record as plain settable properties with no logic, so every value comes
 * from whatever fills it and nothing here checks or defaults it beyond the type defaults.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserData message, as read by Parser.InUserData
    /// </summary>
    public class UserData
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Figure { get; set; }
        public string Gender { get; set; }
        public string Motto { get; set; }
        public string Unknown1 { get; set; }
        public bool Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public bool Unknown6 { get; set; }
        /// <summary>
        /// LastLogin is kept as text rather than a parsed time, so any parsing is left to whoever
        /// reads it.
        /// </summary>
        public string LastLogin { get; set; }
        public bool Unknown7 { get; set; }
        public bool Unknown8 { get; set; }
    }
}
