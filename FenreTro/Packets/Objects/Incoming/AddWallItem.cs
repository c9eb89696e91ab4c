/*
 * Plain property holder for one incoming AddWallItem message, with no logic of its own.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming AddWallItem message, as read by Parser.InAddWallItem
    /// </summary>
    public class AddWallItem
    {
        /// <summary>
        /// ID is a string here, unlike the int IDs of most other incoming objects.
        /// </summary>
        public string ID { get; set; }
        public int Type { get; set; }
        public string Position { get; set; }
        public string Details { get; set; }
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int OwnerID { get; set; }
        public string Ownername { get; set; }
    }
}
