namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming SessionRights message, as read by Parser.InSessionRights
    /// </summary>
    public class SessionRights
    {
        public bool Unknown1 { get; set; }
        public bool Unknown2 { get; set; }
        public bool Unknown3 { get; set; }
    }
}
