/*
 * Holds navigator event categories as a count and a list whose entries carry a position, a name
 * and a flag. The list is null until a caller sets it.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming NewNavigatorEventCategories message, as read by Parser.InNewNavigatorEventCategories
    /// </summary>
    public class NewNavigatorEventCategories
    {
        public int CategoriesCount { get; set; }
        public List<NewNavigatorEventCategories_Category> Categories { get; set; }
    }

    public class NewNavigatorEventCategories_Category
    {
        public int Position { get; set; }
        public string Name { get; set; }
        public bool Unknown { get; set; }
    }
}
