namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestGuildMembers message, as read by Parser.OutRequestGuildMembers
    /// </summary>
    public class RequestGuildMembers
    {
        public int GuildID { get; set; }
        public int Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }
}
