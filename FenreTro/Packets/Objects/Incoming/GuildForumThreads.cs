/*
 * Holds an incoming GuildForumThreads message, a guild's list of forum threads, and writes it back
 * as packet text. getStructure writes four header tokens, then thirteen fixed tokens for each
 * thread. A tail follows whose shape depends on the thread's Unknown2 flag: three tokens from
 * Unknown3 or four from Unknown4. Threads must be set before the call, and so must the tail object
 * each thread's flag selects.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;
    using System.Text;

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

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InGuildForumThreads reads them
        /// </summary>
        public string getStructure()
        {
            StringBuilder builder = new StringBuilder("{l}{hn:GuildForumThreads}");
            builder.Append("{i:" + GuildID + "}");
            builder.Append("{i:" + Unknown1 + "}");
            // The third token is Threads.Count, written before Unknown2; ThreadsCount is never
            // written.
            builder.Append("{i:" + Threads.Count + "}");
            builder.Append("{i:" + Unknown2 + "}");
            foreach (GuildForumThreads_Thread thread in Threads)
            {
                builder.Append("{i:" + thread.UserID + "}");
                builder.Append("{s:" + thread.Username + "}");
                builder.Append("{s:" + thread.Title + "}");
                builder.Append("{b:" + (thread.Pinned ? "true" : "false") + "}");
                builder.Append("{b:" + (thread.Locked ? "true" : "false") + "}");
                builder.Append("{i:" + thread.SecondsSinceCreated + "}");
                builder.Append("{i:" + thread.CommentsCount + "}");
                builder.Append("{i:" + thread.UnreadCommentsCount + "}");
                builder.Append("{i:" + thread.Unknown1 + "}");
                builder.Append("{i:" + thread.LastCommentUserID + "}");
                builder.Append("{s:" + thread.LastCommentUsername + "}");
                builder.Append("{i:" + thread.SecondsSinceLastComment + "}");
                // The flag token goes out just before the tail it selects.
                builder.Append("{b:" + (thread.Unknown2 ? "true" : "false") + "}");
                // The flag picks the tail: true writes Unknown3, false writes Unknown4.
                if (thread.Unknown2)
                {
                    // Only the chosen object is read. With Unknown2 true, Unknown4 may be null;
                    // with it false, Unknown3 may be null. If the selected one is null, the call
                    // throws NullReferenceException.
                    builder.Append("{i:" + thread.Unknown3.Unknown1 + "}");
                    builder.Append("{s:" + thread.Unknown3.Unknown2 + "}");
                    builder.Append("{i:" + thread.Unknown3.Unknown3 + "}");
                }
                else
                {
                    // Example: two threads, one flagged true and one false, give 4 + (13 + 3) +
                    // (13 + 4) = 37 tokens after the prefix.
                    builder.Append("{i:" + thread.Unknown4.Unknown1 + "}");
                    builder.Append("{s:" + thread.Unknown4.Unknown2 + "}");
                    builder.Append("{i:" + thread.Unknown4.Unknown3 + "}");
                    builder.Append("{i:" + thread.Unknown4.Unknown4 + "}");
                }
            }
            return builder.ToString();
        }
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
        /// <summary>
        /// Unknown3 and Unknown4 are both nullable; Unknown2 decides which one is written, not
        /// their types.
        /// </summary>
        public GuildForumThreads_Thread_Unknown1 Unknown3 { get; set; }
        public GuildForumThreads_Thread_Unknown2 Unknown4 { get; set; }
    }

    /// <summary>
    /// Tail written when a thread's flag is true: int, string, int.
    /// </summary>
    public class GuildForumThreads_Thread_Unknown1
    {
        public int Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }

    /// <summary>
    /// Tail written when the flag is false: int, string, int, int.
    /// </summary>
    public class GuildForumThreads_Thread_Unknown2
    {
        public int Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
    }
}
