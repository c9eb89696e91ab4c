/*
 * Holds one AchievementProgress message, with fields named only by position. Its types and their
 * order match AchievementList_Achievement, where the string after the bool is named Category.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming AchievementProgress message, as read by Parser.InAchievementProgress
    /// </summary>
    public class AchievementProgress
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public string Name { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public int Unknown7 { get; set; }
        public bool Unknown8 { get; set; }
        public string Unknown9 { get; set; }
        public string Unknown10 { get; set; }
        public int Unknown11 { get; set; }
        public int Unknown12 { get; set; }
    }
}
