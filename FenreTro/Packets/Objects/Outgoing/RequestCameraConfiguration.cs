namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestCameraConfiguration message, as read by Parser.OutRequestCameraConfiguration
    /// </summary>
    public class RequestCameraConfiguration
    {
    }
}
