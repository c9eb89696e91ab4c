namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming GuildOpen message, as read by Parser.InGuildOpen
    /// </summary>
    public class GuildOpen
    {
        public int ID { get; set; }
        public bool Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Avatar { get; set; }
        public int RoomID { get; set; }
        public string Roomname { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public bool Unknown5 { get; set; }
        public string CreationTimestamp { get; set; }
        public bool Unknown6 { get; set; }
        public bool Unknown7 { get; set; }
        public string Ownername { get; set; }
        public bool Unknown8 { get; set; }
        public bool Unknown9 { get; set; }
        public int Unknown10 { get; set; }
        public bool Unknown11 { get; set; }
    }
}
