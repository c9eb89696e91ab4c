/*
 * Holds one AchievementList message: the count read from the packet, then the entries. Each entry
 * has the same field types in the same order as AchievementProgress.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming AchievementList message, as read by Parser.InAchievementList
    /// </summary>
    public class AchievementList
    {
        /// <summary>
        /// Read from the packet, not derived from the list. It can differ from Achievements.Count;
        /// Achievements has no initial list and is null until one is assigned.
        /// </summary>
        public int AchievementsCount { get; set; }
        public List<AchievementList_Achievement> Achievements { get; set; }
    }

    public class AchievementList_Achievement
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
        public string Category { get; set; }
        public string Unknown9 { get; set; }
        public int Unknown10 { get; set; }
        public int Unknown11 { get; set; }
    }
}
