namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing MoveWallItem message, as read by Parser.OutMoveWallItem
    /// </summary>
    public class MoveWallItem
    {
        public int ID { get; set; }
        public string Position { get; set; }
    }
}
