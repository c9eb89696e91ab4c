namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing InitCrypto message, as read by Parser.OutInitCrypto
    /// </summary>
    public class InitCrypto
    {
    }
}
