/*
 * Holds an incoming GuildForumComments message (guild, thread, page and a list of comments) and
 * can write it back as packet text. getStructure emits a fixed prefix and four int tokens, then
 * twelve tokens per comment in the order of GuildForumComments_Comment's properties. Each token is
 * tagged i, s or b after the property's type. Comments must be set before getStructure is called.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Incoming GuildForumComments message, as read by Parser.InGuildForumComments
    /// </summary>
    public class GuildForumComments
    {
        public int GuildID { get; set; }
        public int ThreadID { get; set; }
        public int CurPage { get; set; }
        public int CommentsCount { get; set; }
        public List<GuildForumComments_Comment> Comments { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InGuildForumComments reads them
        /// </summary>
        public string getStructure()
        {
            StringBuilder builder = new StringBuilder("{l}{hn:GuildForumComments}");
            builder.Append("{i:" + GuildID + "}");
            builder.Append("{i:" + ThreadID + "}");
            builder.Append("{i:" + CurPage + "}");
            // The count token comes from Comments.Count, not CommentsCount, so the written count
            // always matches the comments that follow. A stored CommentsCount that differs is not
            // written.
            builder.Append("{i:" + Comments.Count + "}");
            foreach (GuildForumComments_Comment comment in Comments)
            {
                builder.Append("{i:" + comment.Unknown1 + "}");
                builder.Append("{i:" + comment.CommentID + "}");
                builder.Append("{i:" + comment.UserID + "}");
                // A null string concatenates as empty, giving {s:} for that field.
                builder.Append("{s:" + comment.Username + "}");
                builder.Append("{s:" + comment.Figure + "}");
                builder.Append("{i:" + comment.SecondsSinceCreated + "}");
                builder.Append("{s:" + comment.Message + "}");
                // Bools are written as the words true and false, e.g. {b:false}.
                builder.Append("{b:" + (comment.Unknown2 ? "true" : "false") + "}");
                builder.Append("{i:" + comment.Unknown3 + "}");
                builder.Append("{s:" + comment.Unknown4 + "}");
                builder.Append("{i:" + comment.Unknown5 + "}");
                builder.Append("{i:" + comment.Unknown6 + "}");
            }
            return builder.ToString();
        }
    }

    public class GuildForumComments_Comment
    {
        public int Unknown1 { get; set; }
        public int CommentID { get; set; }
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Figure { get; set; }
        public int SecondsSinceCreated { get; set; }
        public string Message { get; set; }
        public bool Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public string Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public int Unknown6 { get; set; }
    }
}
