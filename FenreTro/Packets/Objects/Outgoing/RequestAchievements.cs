namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestAchievements message, as read by Parser.OutRequestAchievements
    /// </summary>
    public class RequestAchievements
    {
    }
}
