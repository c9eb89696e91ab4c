/*
 * Holds incoming search results as plain data: UserSearchResult has a count and a list of
 * UserSearchResult_SearchResult entries. ResultsCount is a separate property, so it can differ
 * from Results.Count, and Results starts null.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming UserSearchResult message, as read by Parser.InUserSearchResult
    /// </summary>
    public class UserSearchResult
    {
        public int Unknown { get; set; }
        public int ResultsCount { get; set; }
        public List<UserSearchResult_SearchResult> Results { get; set; }
    }

    public class UserSearchResult_SearchResult
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
    }
}
