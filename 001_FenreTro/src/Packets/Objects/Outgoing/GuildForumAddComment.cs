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
    }
}
