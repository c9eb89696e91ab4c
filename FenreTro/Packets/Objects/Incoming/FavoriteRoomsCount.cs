namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming FavoriteRoomsCount message, as read by Parser.InFavoriteRoomsCount
    /// </summary>
    public class FavoriteRoomsCount
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }
}
