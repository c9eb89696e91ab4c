namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming GenerateSecretKey message, as read by Parser.InGenerateSecretKey
    /// </summary>
    public class GenerateSecretKey
    {
        public string Unknown1 { get; set; }
        public bool Unknown2 { get; set; }
    }
}
