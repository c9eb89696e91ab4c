namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming GuildForumList message, as read by Parser.InGuildForumList
    /// </summary>
    public class GuildForumList
    {
        public int ForumsCategory { get; set; }
        public int ForumsCount { get; set; }
        public int ShowFrom { get; set; }
        public int ShowForumsCount { get; set; }
        public List<GuildForumList_Forum> Forums { get; set; }
    }

    public class GuildForumList_Forum
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int CommentsCount1 { get; set; }
        public int UnreadCommentsCount { get; set; }
        public int CommentsCount2 { get; set; }
        public int LastCommentUserID { get; set; }
        public string LastCommentUsername { get; set; }
        public int SecondsSinceLastComment { get; set; }
    }
}
