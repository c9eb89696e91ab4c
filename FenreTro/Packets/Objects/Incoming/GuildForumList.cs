/*
 * Holds an incoming GuildForumList message, a page of guild forums, and writes it back as packet
 * text. getStructure writes four header ints, then twelve tokens for each GuildForumList_Forum in
 * list order. Forums must be non-null when it runs.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Incoming GuildForumList message, as read by Parser.InGuildForumList
    /// </summary>
    public class GuildForumList
    {
        public int ForumsCategory { get; set; }
        public int ForumsCount { get; set; }
        public int ShowFrom { get; set; }
        public int ShowForumsCount { get; set; }
        /// <summary>
        /// Forums has no initializer and is null until assigned.
        /// </summary>
        public List<GuildForumList_Forum> Forums { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InGuildForumList reads them
        /// </summary>
        public string getStructure()
        {
            StringBuilder builder = new StringBuilder("{l}{hn:GuildForumList}");
            builder.Append("{i:" + ForumsCategory + "}");
            builder.Append("{i:" + ForumsCount + "}");
            builder.Append("{i:" + ShowFrom + "}");
            // The fourth token is Forums.Count, so ShowForumsCount is never written, while
            // ForumsCount and ShowFrom go out as stored. For three forums this token is {i:3}
            // whatever ShowForumsCount holds.
            builder.Append("{i:" + Forums.Count + "}");
            // Each forum adds exactly twelve tokens, so three forums add thirty-six after the
            // header.
            foreach (GuildForumList_Forum forum in Forums)
            {
                builder.Append("{i:" + forum.GuildID + "}");
                builder.Append("{s:" + forum.Guildname + "}");
                builder.Append("{s:" + forum.Unknown1 + "}");
                builder.Append("{s:" + forum.Unknown2 + "}");
                builder.Append("{i:" + forum.Unknown3 + "}");
                builder.Append("{i:" + forum.Unknown4 + "}");
                // CommentsCount1 and CommentsCount2 are separate tokens, with UnreadCommentsCount
                // between them.
                builder.Append("{i:" + forum.CommentsCount1 + "}");
                builder.Append("{i:" + forum.UnreadCommentsCount + "}");
                builder.Append("{i:" + forum.CommentsCount2 + "}");
                builder.Append("{i:" + forum.LastCommentUserID + "}");
                builder.Append("{s:" + forum.LastCommentUsername + "}");
                builder.Append("{i:" + forum.SecondsSinceLastComment + "}");
            }
            return builder.ToString();
        }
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
