/*
 * Plain data holders for an incoming InventoryAchievements message: a list of achievements, each a
 * name with its own list of position and value pairs.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming InventoryAchievements message, as read by Parser.InInventoryAchievements
    /// </summary>
    public class InventoryAchievements
    {
        public int AchievementsCount { get; set; }
        public List<InventoryAchievements_Achievement> Achievements { get; set; }
    }

    public class InventoryAchievements_Achievement
    {
        public string Name { get; set; }
        public int ValuesCount { get; set; }
        /// <summary>
        /// Both lists are null until assigned, and each count property is stored apart from its
        /// list.
        /// </summary>
        public List<InventoryAchievements_Achievement_Value> Values { get; set; }
    }

    public class InventoryAchievements_Achievement_Value
    {
        public int Position { get; set; }
        public int Value { get; set; }
    }
}
