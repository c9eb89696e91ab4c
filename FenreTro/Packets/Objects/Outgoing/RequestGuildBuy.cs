/*
 * Builds an outgoing guild purchase request: the values sit in settable properties, and
 * getStructure turns them into packet text. The method writes a fixed prefix, then each value
 * tagged by its type, {s:...} for strings and {i:...} for ints. The output order is set by the
 * concatenation, not by the order the properties are declared, so adding or moving a property
 * means editing getStructure as well.
 */
namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestGuildBuy message, as read by Parser.OutRequestGuildBuy
    /// </summary>
    public class RequestGuildBuy
    {
        public string Guildname { get; set; }
        public string Guilddescription { get; set; }
        public int GuildID { get; set; }
        public string Message { get; set; }
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public int Unknown7 { get; set; }
        public int Unknown8 { get; set; }
        public int Unknown9 { get; set; }
        public int Unknown10 { get; set; }
        public int Unknown11 { get; set; }
        public int Unknown12 { get; set; }
        public int Unknown13 { get; set; }
        public int Unknown14 { get; set; }
        public int Unknown15 { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutRequestGuildBuy reads them
        /// </summary>
        public string getStructure()
        {
            // Values are joined as they are: a null string gives {s:} with nothing inside, and
            // text that contains { or } is not escaped, so it lands in the output unchanged. Each
            // int is written as its decimal text, for example GuildID 42 gives {i:42}.
            return "{l}{hn:RequestGuildBuy}"
                + "{s:" + Guildname + "}"
                + "{s:" + Guilddescription + "}"
                + "{i:" + GuildID + "}"
                + "{s:" + Message + "}"
                + "{i:" + Unknown1 + "}"
                + "{i:" + Unknown2 + "}"
                + "{i:" + Unknown3 + "}"
                + "{i:" + Unknown4 + "}"
                + "{i:" + Unknown5 + "}"
                + "{i:" + Unknown6 + "}"
                + "{i:" + Unknown7 + "}"
                + "{i:" + Unknown8 + "}"
                + "{i:" + Unknown9 + "}"
                + "{i:" + Unknown10 + "}"
                + "{i:" + Unknown11 + "}"
                + "{i:" + Unknown12 + "}"
                + "{i:" + Unknown13 + "}"
                + "{i:" + Unknown14 + "}"
                + "{i:" + Unknown15 + "}";
        }
    }
}
