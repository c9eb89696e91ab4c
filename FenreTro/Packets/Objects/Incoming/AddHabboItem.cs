/*
 * Holds one AddHabboItem message as ten integer fields named only by position. Unlike
 * AddFloorItem, it has no method that writes it back as packet text.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming AddHabboItem message, as read by Parser.InAddHabboItem
    /// </summary>
    public class AddHabboItem
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public int Unknown7 { get; set; }
        public int Unknown8 { get; set; }
        public int Unknown9 { get; set; }
        public int Unknown10 { get; set; }
    }
}
