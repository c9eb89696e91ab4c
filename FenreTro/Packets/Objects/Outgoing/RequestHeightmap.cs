namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestHeightmap message, as read by Parser.OutRequestHeightmap
    /// </summary>
    public class RequestHeightmap
    {
    }
}
