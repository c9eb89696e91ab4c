namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming GuildForumThreads message, as read by Parser.InGuildForumThreads
    /// </summary>
    public class GuildForumThreads
    {
        public int GuildID { get; set; }
        public int Unknown1 { get; set; }
        public int ThreadsCount { get; set; }
        public int Unknown2 { get; set; }
        public List<GuildForumThreads_Thread> Threads { get; set; }
    }

    public class GuildForumThreads_Thread
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Title { get; set; }
        public bool Pinned { get; set; }
        public bool Locked { get; set; }
        public int SecondsSinceCreated { get; set; }
        public int CommentsCount { get; set; }
        public int UnreadCommentsCount { get; set; }
        public int Unknown1 { get; set; }
        public int LastCommentUserID { get; set; }
        public string LastCommentUsername { get; set; }
        public int SecondsSinceLastComment { get; set; }
        public bool Unknown2 { get; set; }
        public GuildForumThreads_Thread_Unknown1 Unknown3 { get; set; }
        public GuildForumThreads_Thread_Unknown2 Unknown4 { get; set; }
    }

    public class GuildForumThreads_Thread_Unknown1
    {
        public int Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }

    public class GuildForumThreads_Thread_Unknown2
    {
        public int Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
    }
}
