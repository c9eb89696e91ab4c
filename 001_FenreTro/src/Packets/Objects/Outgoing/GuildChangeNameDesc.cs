namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing GuildChangeNameDesc message, as read by Parser.OutGuildChangeNameDesc
    /// </summary>
    public class GuildChangeNameDesc
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
