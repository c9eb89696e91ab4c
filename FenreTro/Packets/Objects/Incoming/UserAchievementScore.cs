namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserAchievementScore message, as read by Parser.InUserAchievementScore
    /// </summary>
    public class UserAchievementScore
    {
        public int Unknown1 { get; set; }
    }
}
