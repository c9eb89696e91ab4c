namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing UserActivity message, as read by Parser.OutUserActivity
    /// </summary>
    public class UserActivity
    {
        public string Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public string Unknown3 { get; set; }
        public string Unknown4 { get; set; }
        public int Unknown5 { get; set; }
    }
}
