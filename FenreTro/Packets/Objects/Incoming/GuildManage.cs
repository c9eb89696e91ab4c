/*
 * Holds an incoming GuildManage message and writes it back as packet text. getStructure first
 * writes the headquarters list: its count, then three tokens per GuildManage_Headerquarter. Thirty
 * flat tokens follow for the guild's ID, name, description, colors, type, permissions, flags,
 * badge symbols and avatar. Because the list comes first, its length shifts where every guild
 * field lands in the output. Headquarters must be non-null when getStructure runs.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Incoming GuildManage message, as read by Parser.InGuildManage
    /// </summary>
    public class GuildManage
    {
        public int HeadquartersCount { get; set; }
        /// <summary>
        /// Headquarters has no initializer and is null until assigned.
        /// </summary>
        public List<GuildManage_Headerquarter> Headquarters { get; set; }
        public bool Unknown1 { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Unknown2 { get; set; }
        public int Color1 { get; set; }
        public int Color2 { get; set; }
        public int Type { get; set; }
        public int Permissions { get; set; }
        public bool Unknown3 { get; set; }
        public bool Unknown4 { get; set; }
        public bool Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public int BaseSymbol { get; set; }
        public int BaseColor { get; set; }
        public int Unknown7 { get; set; }
        /// <summary>
        /// Symbol properties are declared in the same fourth-to-first order they are written in, so
        /// declaration and output stay aligned.
        /// </summary>
        public int FourthSymbol { get; set; }
        public int FourthSymbolColor { get; set; }
        public int FourthSymbolPosition { get; set; }
        public int ThirdSymbol { get; set; }
        public int ThirdSymbolColor { get; set; }
        public int ThirdSymbolPosition { get; set; }
        public int SecondSymbol { get; set; }
        public int SecondSymbolColor { get; set; }
        public int SecondSymbolPosition { get; set; }
        public int FirstSymbol { get; set; }
        public int FirstSymbolColor { get; set; }
        public int FirstSymbolPosition { get; set; }
        public string Avatar { get; set; }
        public int Unknown8 { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InGuildManage reads them
        /// </summary>
        public string getStructure()
        {
            StringBuilder builder = new StringBuilder("{l}{hn:GuildManage}");
            // The count token is Headquarters.Count; HeadquartersCount is not written.
            builder.Append("{i:" + Headquarters.Count + "}");
            // Each entry adds room ID, room name and a flag. Example: two headquarters give 1 + 2
            // × 3 = 7 tokens, then the thirty guild tokens, 37 in all after the prefix.
            foreach (GuildManage_Headerquarter headquarter in Headquarters)
            {
                builder.Append("{i:" + headquarter.RoomID + "}");
                builder.Append("{s:" + headquarter.Roomname + "}");
                builder.Append("{b:" + (headquarter.Unknown ? "true" : "false") + "}");
            }
            // Unknown1 follows the whole list, so with no headquarters it is the second token,
            // right after {i:0}.
            builder.Append("{b:" + (Unknown1 ? "true" : "false") + "}");
            builder.Append("{i:" + ID + "}");
            builder.Append("{s:" + Name + "}");
            builder.Append("{s:" + Description + "}");
            builder.Append("{i:" + Unknown2 + "}");
            builder.Append("{i:" + Color1 + "}");
            builder.Append("{i:" + Color2 + "}");
            builder.Append("{i:" + Type + "}");
            builder.Append("{i:" + Permissions + "}");
            builder.Append("{b:" + (Unknown3 ? "true" : "false") + "}");
            builder.Append("{b:" + (Unknown4 ? "true" : "false") + "}");
            builder.Append("{b:" + (Unknown5 ? "true" : "false") + "}");
            builder.Append("{i:" + Unknown6 + "}");
            builder.Append("{i:" + BaseSymbol + "}");
            builder.Append("{i:" + BaseColor + "}");
            builder.Append("{i:" + Unknown7 + "}");
            // The four badge symbols go out from fourth to first, each as symbol, color, position,
            // after BaseSymbol, BaseColor and Unknown7. Swapping this order would move each
            // symbol's values into another slot.
            builder.Append("{i:" + FourthSymbol + "}");
            builder.Append("{i:" + FourthSymbolColor + "}");
            builder.Append("{i:" + FourthSymbolPosition + "}");
            builder.Append("{i:" + ThirdSymbol + "}");
            builder.Append("{i:" + ThirdSymbolColor + "}");
            builder.Append("{i:" + ThirdSymbolPosition + "}");
            builder.Append("{i:" + SecondSymbol + "}");
            builder.Append("{i:" + SecondSymbolColor + "}");
            builder.Append("{i:" + SecondSymbolPosition + "}");
            builder.Append("{i:" + FirstSymbol + "}");
            builder.Append("{i:" + FirstSymbolColor + "}");
            builder.Append("{i:" + FirstSymbolPosition + "}");
            builder.Append("{s:" + Avatar + "}");
            builder.Append("{i:" + Unknown8 + "}");
            return builder.ToString();
        }
    }

    /// <summary>
    /// One headquarters room: its ID, name and an unnamed flag, written as three tokens in that
    /// order.
    /// </summary>
    public class GuildManage_Headerquarter
    {
        public int RoomID { get; set; }
        public string Roomname { get; set; }
        public bool Unknown { get; set; }
    }
}
