namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RemoveFloorItem message, as read by Parser.InRemoveFloorItem
    /// </summary>
    public class RemoveFloorItem
    {
        public string ID { get; set; }
    }
}
