/*
 * Holds an incoming GuildOpen message, one guild's details with its room and owner name, and
 * writes it back as packet text. getStructure concatenates nineteen tokens after the prefix, one
 * per property in declaration order, with no lists and no branches.
 */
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
        /// <summary>
        /// CreationTimestamp is a string and goes into the output verbatim as text, with no date
        /// formatting.
        /// </summary>
        public string CreationTimestamp { get; set; }
        public bool Unknown6 { get; set; }
        public bool Unknown7 { get; set; }
        /// <summary>
        /// Ownername sits between the flags Unknown7 and Unknown8 in the output, not beside the
        /// room fields.
        /// </summary>
        public string Ownername { get; set; }
        public bool Unknown8 { get; set; }
        public bool Unknown9 { get; set; }
        public int Unknown10 { get; set; }
        public bool Unknown11 { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InGuildOpen reads them
        /// </summary>
        public string getStructure()
        {
            // Each bool becomes {b:true} or {b:false}, each int {i:n} and each string {s:text},
            // with null giving {s:}. So a default GuildOpen starts {i:0}{b:false}{i:0}{s:} after
            // the prefix.
            return "{l}{hn:GuildOpen}"
                + "{i:" + ID + "}"
                + "{b:" + (Unknown1 ? "true" : "false") + "}"
                + "{i:" + Unknown2 + "}"
                + "{s:" + Name + "}"
                + "{s:" + Description + "}"
                + "{s:" + Avatar + "}"
                + "{i:" + RoomID + "}"
                + "{s:" + Roomname + "}"
                + "{i:" + Unknown3 + "}"
                + "{i:" + Unknown4 + "}"
                + "{b:" + (Unknown5 ? "true" : "false") + "}"
                + "{s:" + CreationTimestamp + "}"
                + "{b:" + (Unknown6 ? "true" : "false") + "}"
                + "{b:" + (Unknown7 ? "true" : "false") + "}"
                + "{s:" + Ownername + "}"
                + "{b:" + (Unknown8 ? "true" : "false") + "}"
                + "{b:" + (Unknown9 ? "true" : "false") + "}"
                + "{i:" + Unknown10 + "}"
                + "{b:" + (Unknown11 ? "true" : "false") + "}";
        }
    }
}
