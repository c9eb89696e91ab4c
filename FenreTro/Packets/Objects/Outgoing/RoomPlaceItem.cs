namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomPlaceItem message, as read by Parser.OutRoomPlaceItem
    /// </summary>
    public class RoomPlaceItem
    {
        public string IDPosXPosYRotation { get; set; }
    }
}
