namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomThickness message, as read by Parser.InRoomThickness
    /// </summary>
    public class RoomThickness
    {
        public bool HideWalls { get; set; }
        public int WallThickness { get; set; }
        public int FloorThickness { get; set; }
    }
}
