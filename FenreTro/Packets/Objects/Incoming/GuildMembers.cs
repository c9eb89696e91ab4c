/*
 * Plain data holders for an incoming GuildMembers message: guild identity, a page of
 * GuildMembers_Member entries, and the paging and search values.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming GuildMembers message, as read by Parser.InGuildMembers
    /// </summary>
    public class GuildMembers
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Unknown1 { get; set; }
        public string Avatar { get; set; }
        public int AllMembers { get; set; }
        /// <summary>
        /// MembersCount is stored apart from Members, which is null until assigned; nothing keeps
        /// the two in step.
        /// </summary>
        public int MembersCount { get; set; }
        public List<GuildMembers_Member> Members { get; set; }
        public bool IsGuildowner { get; set; }
        public int Unknown2 { get; set; }
        public int CurPage { get; set; }
        public int ShowAdminsOnly { get; set; }
        public string SearchQuery { get; set; }
    }

    public class GuildMembers_Member
    {
        public int Type { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public string Figure { get; set; }
        /// <summary>
        /// Joined is kept as text, not as a date type.
        /// </summary>
        public string Joined { get; set; }
    }
}
