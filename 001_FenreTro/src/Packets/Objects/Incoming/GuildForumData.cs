namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming GuildForumData message, as read by Parser.InGuildForumData
    /// </summary>
    public class GuildForumData
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guilddescription { get; set; }
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public int OwnerID { get; set; }
        public string Ownername { get; set; }
        public int Unknown7 { get; set; }
        public int Unknown8 { get; set; }
        public int Unknown9 { get; set; }
        public int Unknown10 { get; set; }
        public int Unknown11 { get; set; }
        public int Unknown12 { get; set; }
        public int Unknown13 { get; set; }
        public int Unknown14 { get; set; }
    }
}
