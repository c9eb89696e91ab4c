namespace FenreTro.HMessage
{
    using Sulakore.Protocol;

    /// <summary>
    /// The host's packet under FenreTro's name, so parsers and callers need no host namespace
    /// </summary>
    public class HMessage : Sulakore.Protocol.HMessage
    {
        public HMessage(byte[] data) : base(data)
        {
        }

        public HMessage(string packet, HDestination destination) : base(packet, destination)
        {
        }
    }
}
