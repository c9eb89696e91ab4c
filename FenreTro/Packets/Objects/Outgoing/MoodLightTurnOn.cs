namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing MoodLightTurnOn message, as read by Parser.OutMoodLightTurnOn
    /// </summary>
    public class MoodLightTurnOn
    {
    }
}
