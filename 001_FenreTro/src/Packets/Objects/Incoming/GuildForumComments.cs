namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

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
