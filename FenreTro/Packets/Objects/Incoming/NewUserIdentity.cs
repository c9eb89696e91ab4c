namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming NewUserIdentity message, as read by Parser.InNewUserIdentity
    /// </summary>
    public class NewUserIdentity
    {
        public int Unknown { get; set; }
    }
}
