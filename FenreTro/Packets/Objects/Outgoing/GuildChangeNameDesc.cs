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

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutGuildChangeNameDesc reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:GuildChangeNameDesc}"
                + "{i:" + ID + "}"
                + "{s:" + Name + "}"
                + "{s:" + Description + "}";
        }
    }
}
