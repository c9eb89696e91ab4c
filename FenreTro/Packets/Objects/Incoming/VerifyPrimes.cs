namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming VerifyPrimes message, as read by Parser.InVerifyPrimes
    /// </summary>
    public class VerifyPrimes
    {
        public string Unknown1 { get; set; }
        public string Unknown2 { get; set; }
    }
}
