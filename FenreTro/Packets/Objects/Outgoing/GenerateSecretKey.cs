namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing GenerateSecretKey message, as read by Parser.OutGenerateSecretKey
    /// </summary>
    public class GenerateSecretKey
    {
        public string Unknown { get; set; }
    }
}
