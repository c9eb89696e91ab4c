/*
 * Holds the collapsed navigator categories as a count and a list of single-string entries. The
 * count is a separate field, and the list stays null unless it is assigned.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming NewNavigatorCollapsedCategories message, as read by Parser.InNewNavigatorCollapsedCategories
    /// </summary>
    public class NewNavigatorCollapsedCategories
    {
        public int CategoriesCount { get; set; }
        public List<NewNavigatorCollapsedCategories_Category> Categories { get; set; }
    }

    public class NewNavigatorCollapsedCategories_Category
    {
        public string Category { get; set; }
    }
}
