namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming GuildForumsUnreadMessagesCount message, as read by Parser.InGuildForumsUnreadMessagesCount
    /// </summary>
    public class GuildForumsUnreadMessagesCount
    {
        public int Count { get; set; }
    }
}
