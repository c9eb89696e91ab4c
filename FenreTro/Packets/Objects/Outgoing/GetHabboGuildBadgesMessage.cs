namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing GetHabboGuildBadgesMessage message, as read by Parser.OutGetHabboGuildBadgesMessage
    /// </summary>
    public class GetHabboGuildBadgesMessage
    {
    }
}
