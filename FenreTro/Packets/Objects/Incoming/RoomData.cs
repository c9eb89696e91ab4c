/*
 * Models a room's full data message as one flat object with nested tag and type-specific blocks.
 * getStructure writes the fields back as a token string in a fixed order: a leading flag, the
 * room's identity and limits, its tags, the Type integer and the block Type selects, then a run of
 * flags and chat settings. Tags must be non-null, and the block matching Type must be set before
 * calling. The stored TagsCount is not used; the live tag count is. The type blocks use the same
 * type numbers and field orders as the navigator search room.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Incoming RoomData message, as read by Parser.InRoomData
    /// </summary>
    public class RoomData
    {
        public bool Unknown1 { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public int OwnerID { get; set; }
        public string Ownername { get; set; }
        public int DoorState { get; set; }
        public int Unknown2 { get; set; }
        public int MaxVisitors { get; set; }
        public string Description { get; set; }
        public int KickState { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Category { get; set; }
        /// <summary>
        /// Separate from Tags and ignored by getStructure, which writes Tags.Count.
        /// </summary>
        public int TagsCount { get; set; }
        public List<RoomData_Tag> Tags { get; set; }
        /// <summary>
        /// Selects which TypeNN block getStructure writes. Nine values have blocks: 34, 41, 42, 43,
        /// 44, 46, 58, 60 and 62.
        /// </summary>
        public int Type { get; set; }
        public RoomData_Type32 Type32 { get; set; }
        public RoomData_Type34 Type34 { get; set; }
        public RoomData_Type40 Type40 { get; set; }
        public RoomData_Type41 Type41 { get; set; }
        public RoomData_Type42 Type42 { get; set; }
        public RoomData_Type43 Type43 { get; set; }
        public RoomData_Type44 Type44 { get; set; }
        public RoomData_Type46 Type46 { get; set; }
        public RoomData_Type56 Type56 { get; set; }
        public RoomData_Type58 Type58 { get; set; }
        public RoomData_Type60 Type60 { get; set; }
        public RoomData_Type62 Type62 { get; set; }
        /// <summary>
        /// The fields from here down are written after the type block, so their position in the
        /// text shifts with the length of that block.
        /// </summary>
        public bool Unknown5 { get; set; }
        public bool Unknown6 { get; set; }
        public bool Unknown7 { get; set; }
        public bool Unknown8 { get; set; }
        public int MuteState { get; set; }
        public int TradeState { get; set; }
        public bool Unknown9 { get; set; }
        public bool Unknown10 { get; set; }
        public bool Unknown11 { get; set; }
        public bool Unknown12 { get; set; }
        public bool Unknown13 { get; set; }
        public int Chatmode { get; set; }
        public int Bubbletype { get; set; }
        public int ScrollSpeed { get; set; }
        public int ChatDistance { get; set; }
        public int SpamProtection { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InRoomData reads them
        /// </summary>
        public string getStructure()
        {
            StringBuilder builder = new StringBuilder("{l}{hn:RoomData}");
            // Booleans are written as lowercase true or false through the ternary; bool.ToString
            // would give True and False.
            builder.Append("{b:" + (Unknown1 ? "true" : "false") + "}");
            builder.Append("{i:" + ID + "}");
            builder.Append("{s:" + Name + "}");
            builder.Append("{i:" + OwnerID + "}");
            builder.Append("{s:" + Ownername + "}");
            builder.Append("{i:" + DoorState + "}");
            builder.Append("{i:" + Unknown2 + "}");
            builder.Append("{i:" + MaxVisitors + "}");
            builder.Append("{s:" + Description + "}");
            builder.Append("{i:" + KickState + "}");
            builder.Append("{i:" + Unknown3 + "}");
            builder.Append("{i:" + Unknown4 + "}");
            builder.Append("{i:" + Category + "}");
            // Uses the live list count. Example: tags a and b write {i:2}{s:a}{s:b}; an empty list
            // writes {i:0} and nothing else.
            builder.Append("{i:" + Tags.Count + "}");
            foreach (RoomData_Tag tag in Tags)
            {
                builder.Append("{s:" + tag.Tag + "}");
            }
            // Written before its block, so the layout of the tokens that follow is known from this
            // value.
            builder.Append("{i:" + Type + "}");
            // Only the block that Type selects is written. Types without a block write nothing.
            switch (Type)
            {
                // Each case dereferences the matching TypeNN property, so that property must be
                // non-null whenever Type has that value; the others are never touched. Example:
                // Type 34 with GuildID 7, name G and avatar V writes {i:34}{i:7}{s:G}{s:V}.
                case 34:
                    builder.Append("{i:" + Type34.GuildID + "}");
                    builder.Append("{s:" + Type34.Guildname + "}");
                    builder.Append("{s:" + Type34.Guildavatar + "}");
                    break;
                case 41:
                    builder.Append("{s:" + Type41.RoomImage + "}");
                    break;
                case 42:
                    builder.Append("{i:" + Type42.GuildID + "}");
                    builder.Append("{s:" + Type42.Guildname + "}");
                    builder.Append("{s:" + Type42.Guildavatar + "}");
                    break;
                // Type 43 is the only block that combines the room image with the guild fields,
                // and the image comes first.
                case 43:
                    builder.Append("{s:" + Type43.RoomImage + "}");
                    builder.Append("{i:" + Type43.GuildID + "}");
                    builder.Append("{s:" + Type43.Guildname + "}");
                    builder.Append("{s:" + Type43.Guildavatar + "}");
                    break;
                // Types 44 and 60 share the event layout: name, description, then ID.
                case 44:
                    builder.Append("{s:" + Type44.Eventname + "}");
                    builder.Append("{s:" + Type44.Eventdescription + "}");
                    builder.Append("{i:" + Type44.EventID + "}");
                    break;
                // Types 46 and 62 write the guild fields and then the event fields, six tokens in
                // all.
                case 46:
                    builder.Append("{i:" + Type46.GuildID + "}");
                    builder.Append("{s:" + Type46.Guildname + "}");
                    builder.Append("{s:" + Type46.Guildavatar + "}");
                    builder.Append("{s:" + Type46.Eventname + "}");
                    builder.Append("{s:" + Type46.Eventdescription + "}");
                    builder.Append("{i:" + Type46.EventID + "}");
                    break;
                case 58:
                    builder.Append("{i:" + Type58.GuildID + "}");
                    builder.Append("{s:" + Type58.Guildname + "}");
                    builder.Append("{s:" + Type58.Guildavatar + "}");
                    break;
                case 60:
                    builder.Append("{s:" + Type60.Eventname + "}");
                    builder.Append("{s:" + Type60.Eventdescription + "}");
                    builder.Append("{i:" + Type60.EventID + "}");
                    break;
                case 62:
                    builder.Append("{i:" + Type62.GuildID + "}");
                    builder.Append("{s:" + Type62.Guildname + "}");
                    builder.Append("{s:" + Type62.Guildavatar + "}");
                    builder.Append("{s:" + Type62.Eventname + "}");
                    builder.Append("{s:" + Type62.Eventdescription + "}");
                    builder.Append("{i:" + Type62.EventID + "}");
                    break;
            }
            // After the type block come four flags, the mute and trade integers, five more flags
            // and five chat integers, always present whatever Type is.
            builder.Append("{b:" + (Unknown5 ? "true" : "false") + "}");
            builder.Append("{b:" + (Unknown6 ? "true" : "false") + "}");
            builder.Append("{b:" + (Unknown7 ? "true" : "false") + "}");
            builder.Append("{b:" + (Unknown8 ? "true" : "false") + "}");
            builder.Append("{i:" + MuteState + "}");
            builder.Append("{i:" + TradeState + "}");
            builder.Append("{b:" + (Unknown9 ? "true" : "false") + "}");
            builder.Append("{b:" + (Unknown10 ? "true" : "false") + "}");
            builder.Append("{b:" + (Unknown11 ? "true" : "false") + "}");
            builder.Append("{b:" + (Unknown12 ? "true" : "false") + "}");
            builder.Append("{b:" + (Unknown13 ? "true" : "false") + "}");
            builder.Append("{i:" + Chatmode + "}");
            builder.Append("{i:" + Bubbletype + "}");
            builder.Append("{i:" + ScrollSpeed + "}");
            builder.Append("{i:" + ChatDistance + "}");
            builder.Append("{i:" + SpamProtection + "}");
            // No closing token is added, so the text ends with the SpamProtection value.
            return builder.ToString();
        }
    }

    /// <summary>
    /// Wrapper for one tag string; each tag becomes one {s:..} token.
    /// </summary>
    public class RoomData_Tag
    {
        public string Tag { get; set; }
    }

    /// <summary>
    /// The empty block classes for types 32, 40 and 56 exist, but getStructure never reads them.
    /// </summary>
    public class RoomData_Type32
    {
    }

    public class RoomData_Type34
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
    }

    public class RoomData_Type40
    {
    }

    public class RoomData_Type41
    {
        public string RoomImage { get; set; }
    }

    public class RoomData_Type42
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
    }

    public class RoomData_Type43
    {
        public string RoomImage { get; set; }
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
    }

    public class RoomData_Type44
    {
        public string Eventname { get; set; }
        public string Eventdescription { get; set; }
        public int EventID { get; set; }
    }

    public class RoomData_Type46
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
        public string Eventname { get; set; }
        public string Eventdescription { get; set; }
        public int EventID { get; set; }
    }

    public class RoomData_Type56
    {
    }

    public class RoomData_Type58
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
    }

    public class RoomData_Type60
    {
        public string Eventname { get; set; }
        public string Eventdescription { get; set; }
        public int EventID { get; set; }
    }

    public class RoomData_Type62
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
        public string Eventname { get; set; }
        public string Eventdescription { get; set; }
        public int EventID { get; set; }
    }
}
