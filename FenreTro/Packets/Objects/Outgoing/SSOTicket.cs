namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing SSOTicket message, as read by Parser.OutSSOTicket
    /// </summary>
    public class SSOTicket
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
    }
}
