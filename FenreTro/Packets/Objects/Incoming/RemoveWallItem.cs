namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RemoveWallItem message, as read by Parser.InRemoveWallItem
    /// </summary>
    public class RemoveWallItem
    {
        public string ID { get; set; }
    }
}
