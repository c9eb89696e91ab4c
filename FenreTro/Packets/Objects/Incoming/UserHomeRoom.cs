namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserHomeRoom message, as read by Parser.InUserHomeRoom
    /// </summary>
    public class UserHomeRoom
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
    }
}
