/*
 * Holds saved navigator searches as a count plus a list. Each search has an integer, a type
 * string, a query string and one more string, and the list starts null.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming NewNavigatorSavedSearches message, as read by Parser.InNewNavigatorSavedSearches
    /// </summary>
    public class NewNavigatorSavedSearches
    {
        public int SavedSearchesCount { get; set; }
        public List<NewNavigatorSavedSearches_SavedSearch> SavedSearches { get; set; }
    }

    public class NewNavigatorSavedSearches_SavedSearch
    {
        public int Unknown1 { get; set; }
        public string Type { get; set; }
        public string Query { get; set; }
        public string Unknown2 { get; set; }
    }
}
