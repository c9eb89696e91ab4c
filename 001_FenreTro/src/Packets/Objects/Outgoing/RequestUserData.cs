namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestUserData message, as read by Parser.OutRequestUserData
    /// </summary>
    public class RequestUserData
    {
    }
}
