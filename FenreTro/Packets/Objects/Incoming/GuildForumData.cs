/*
 * Holds an incoming GuildForumData message, one guild forum's header, and writes it back as packet
 * text. getStructure is a single concatenation of nineteen tokens after the prefix, one per
 * property in declaration order. There are no lists, so it cannot fail on a missing collection.
 */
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

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InGuildForumData reads them
        /// </summary>
        public string getStructure()
        {
            // Ints become {i:n} and strings {s:text}; a null string such as an unset Ownername
            // yields {s:} rather than throwing. Reordering these lines would break the match with
            // the order Parser.InGuildForumData reads.
            return "{l}{hn:GuildForumData}"
                + "{i:" + GuildID + "}"
                + "{s:" + Guildname + "}"
                + "{s:" + Guilddescription + "}"
                + "{s:" + Unknown1 + "}"
                + "{i:" + Unknown2 + "}"
                + "{i:" + Unknown3 + "}"
                + "{i:" + Unknown4 + "}"
                + "{i:" + Unknown5 + "}"
                + "{i:" + Unknown6 + "}"
                + "{i:" + OwnerID + "}"
                + "{s:" + Ownername + "}"
                + "{i:" + Unknown7 + "}"
                + "{i:" + Unknown8 + "}"
                + "{i:" + Unknown9 + "}"
                + "{i:" + Unknown10 + "}"
                + "{i:" + Unknown11 + "}"
                + "{i:" + Unknown12 + "}"
                + "{i:" + Unknown13 + "}"
                + "{i:" + Unknown14 + "}";
        }
    }
}
