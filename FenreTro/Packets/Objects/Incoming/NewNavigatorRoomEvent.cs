/*
 * Flat record of ten fields, seven integers and three strings. It holds no logic, so any meaning
 * or valid range of the values comes from the code that fills it.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming NewNavigatorRoomEvent message, as read by Parser.InNewNavigatorRoomEvent
    /// </summary>
    public class NewNavigatorRoomEvent
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public string Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public string Unknown6 { get; set; }
        public string Unknown7 { get; set; }
        public int Unknown8 { get; set; }
        public int Unknown9 { get; set; }
        public int Unknown10 { get; set; }
    }
}
