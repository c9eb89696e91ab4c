namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RotateMoveItem message, as read by Parser.OutRotateMoveItem
    /// </summary>
    public class RotateMoveItem
    {
        public int FurniID { get; set; }
        public int PosX { get; set; }
        public int PosY { get; set; }
        public int Rotation { get; set; }
    }
}
