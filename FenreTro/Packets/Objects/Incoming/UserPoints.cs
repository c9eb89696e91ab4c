namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserPoints message, as read by Parser.InUserPoints
    /// </summary>
    public class UserPoints
    {
        public int CurPoints { get; set; }
        public int LastAction { get; set; }
        public int Unknown { get; set; }
    }
}
