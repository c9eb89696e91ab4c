namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing GuildForumAddComment message, as read by Parser.OutGuildForumAddComment
    /// </summary>
    public class GuildForumAddComment
    {
        public int GuildID { get; set; }
        public int CommentID { get; set; }
        public string CommentTitle { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutGuildForumAddComment reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:GuildForumAddComment}"
                + "{i:" + GuildID + "}"
                + "{i:" + CommentID + "}"
                + "{s:" + CommentTitle + "}"
                + "{s:" + Comment + "}";
        }
    }
}
