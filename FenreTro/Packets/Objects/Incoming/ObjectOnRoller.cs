/*
 * Holds one move of a furni item: start and end grid cells as integers, start and end heights as
 * strings kept as text, plus the furni ID and two more integers.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming ObjectOnRoller message, as read by Parser.InObjectOnRoller
    /// </summary>
    public class ObjectOnRoller
    {
        public int FromXPos { get; set; }
        public int FromYPos { get; set; }
        public int ToXPos { get; set; }
        public int ToYPos { get; set; }
        public int Unknown1 { get; set; }
        public int FurniID { get; set; }
        public string FromZPos { get; set; }
        public string ToZPos { get; set; }
        public int Unknown2 { get; set; }
    }
}
