namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestRoomHeightmap message, as read by Parser.OutRequestRoomHeightmap
    /// </summary>
    public class RequestRoomHeightmap
    {
    }
}
