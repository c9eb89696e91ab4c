namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserCredits message, as read by Parser.InUserCredits
    /// </summary>
    public class UserCredits
    {
        public string Unknown { get; set; }
    }
}
