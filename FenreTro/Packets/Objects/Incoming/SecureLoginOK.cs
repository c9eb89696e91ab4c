namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming SecureLoginOK message, as read by Parser.InSecureLoginOK
    /// </summary>
    public class SecureLoginOK
    {
    }
}
