/*
 * Models a navigator search result as a tree: the message holds categories, each category holds
 * rooms, and each room holds tags and at most one extra block picked by its Type number.
 * getStructure walks that tree depth first and turns it back into a token string, using the live
 * list counts rather than the stored count fields. Every list it touches, and the block for each
 * room's Type, must be set before the call, because the method dereferences them without checks.
 * Null strings inside tokens come out empty, because C# string concatenation treats null as empty.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Incoming NewNavigatorSearchResults message, as read by Parser.InNewNavigatorSearchResults
    /// </summary>
    public class NewNavigatorSearchResults
    {
        public string Section { get; set; }
        public string SearchQuery { get; set; }
        /// <summary>
        /// Not read by getStructure, which writes Categories.Count instead, so the two can differ
        /// if only one is changed.
        /// </summary>
        public int CategoriesCount { get; set; }
        /// <summary>
        /// Must be non-null before getStructure runs. An empty list writes {i:0} and no category
        /// tokens.
        /// </summary>
        public List<NewNavigatorSearchResults_Category> Categories { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InNewNavigatorSearchResults reads them
        /// </summary>
        public string getStructure()
        {
            // The text opens with the {l} token and the message name token. Every field after that
            // is one token: {s:..} for strings, {i:..} for integers or {b:..} for booleans.
            StringBuilder builder = new StringBuilder("{l}{hn:NewNavigatorSearchResults}");
            builder.Append("{s:" + Section + "}");
            builder.Append("{s:" + SearchQuery + "}");
            // The count comes from the list itself, so the header always matches the number of
            // category blocks that follow. Example: two categories give {i:2}, followed by two
            // complete category blocks.
            builder.Append("{i:" + Categories.Count + "}");
            foreach (NewNavigatorSearchResults_Category category in Categories)
            {
                builder.Append("{s:" + category.Unknown + "}");
                builder.Append("{s:" + category.Name + "}");
                builder.Append("{i:" + category.ShowMoreResultsOfCategory + "}");
                // Booleans are written as lowercase true or false through the ternary;
                // bool.ToString would give True and False.
                builder.Append("{b:" + (category.CollapsedState ? "true" : "false") + "}");
                builder.Append("{i:" + category.Displaymode + "}");
                // Each category's Rooms must be non-null. As with the category count, this uses
                // the live list and ignores RoomsCount.
                builder.Append("{i:" + category.Rooms.Count + "}");
                foreach (NewNavigatorSearchResults_Category_Room room in category.Rooms)
                {
                    builder.Append("{i:" + room.ID + "}");
                    builder.Append("{s:" + room.Name + "}");
                    builder.Append("{i:" + room.OwnerID + "}");
                    builder.Append("{s:" + room.Ownername + "}");
                    builder.Append("{i:" + room.DoorState + "}");
                    builder.Append("{i:" + room.Unknown2 + "}");
                    builder.Append("{i:" + room.MaxUsers + "}");
                    builder.Append("{s:" + room.Description + "}");
                    builder.Append("{i:" + room.KickState + "}");
                    builder.Append("{i:" + room.Unknown3 + "}");
                    builder.Append("{i:" + room.Unknown4 + "}");
                    builder.Append("{i:" + room.Category + "}");
                    // Uses the count of the Tags list, not TagsCount. Example: tags lobby and
                    // games write {i:2}{s:lobby}{s:games}.
                    builder.Append("{i:" + room.Tags.Count + "}");
                    foreach (NewNavigatorSearchResults_Category_Room_Tag tag in room.Tags)
                    {
                        builder.Append("{s:" + tag.Tag + "}");
                    }
                    // Written before the block it selects, so the layout of what follows is known
                    // from this token.
                    builder.Append("{i:" + room.Type + "}");
                    // Only the block that the room's type selects is written.
                    switch (room.Type)
                    {
                        // Types 34, 42 and 58 share one layout: guild ID, guild name and guild
                        // avatar. Each case reads the matching TypeNN property, which must be set
                        // when Type has that value; the others can stay null. Example: Type 34
                        // with GuildID 5, name A and avatar B makes the room end with
                        // {i:34}{i:5}{s:A}{s:B}.
                        case 34:
                            builder.Append("{i:" + room.Type34.GuildID + "}");
                            builder.Append("{s:" + room.Type34.Guildname + "}");
                            builder.Append("{s:" + room.Type34.Guildavatar + "}");
                            break;
                        case 41:
                            // Type 41 writes only the room image.
                            builder.Append("{s:" + room.Type41.RoomImage + "}");
                            break;
                        case 42:
                            builder.Append("{i:" + room.Type42.GuildID + "}");
                            builder.Append("{s:" + room.Type42.Guildname + "}");
                            builder.Append("{s:" + room.Type42.Guildavatar + "}");
                            break;
                        // Type 43 is the only block that mixes the room image with the guild
                        // fields, and the image comes first.
                        case 43:
                            builder.Append("{s:" + room.Type43.RoomImage + "}");
                            builder.Append("{i:" + room.Type43.GuildID + "}");
                            builder.Append("{s:" + room.Type43.Guildname + "}");
                            builder.Append("{s:" + room.Type43.Guildavatar + "}");
                            break;
                        // Types 44 and 60 write the event name, then the description, then the
                        // event ID.
                        case 44:
                            builder.Append("{s:" + room.Type44.Eventname + "}");
                            builder.Append("{s:" + room.Type44.Eventdescription + "}");
                            builder.Append("{i:" + room.Type44.EventID + "}");
                            break;
                        // Types 46 and 62 write the guild triple followed by the event triple, six
                        // tokens in all.
                        case 46:
                            builder.Append("{i:" + room.Type46.GuildID + "}");
                            builder.Append("{s:" + room.Type46.Guildname + "}");
                            builder.Append("{s:" + room.Type46.Guildavatar + "}");
                            builder.Append("{s:" + room.Type46.Eventname + "}");
                            builder.Append("{s:" + room.Type46.Eventdescription + "}");
                            builder.Append("{i:" + room.Type46.EventID + "}");
                            break;
                        case 58:
                            builder.Append("{i:" + room.Type58.GuildID + "}");
                            builder.Append("{s:" + room.Type58.Guildname + "}");
                            builder.Append("{s:" + room.Type58.Guildavatar + "}");
                            break;
                        case 60:
                            builder.Append("{s:" + room.Type60.Eventname + "}");
                            builder.Append("{s:" + room.Type60.Eventdescription + "}");
                            builder.Append("{i:" + room.Type60.EventID + "}");
                            break;
                        case 62:
                            builder.Append("{i:" + room.Type62.GuildID + "}");
                            builder.Append("{s:" + room.Type62.Guildname + "}");
                            builder.Append("{s:" + room.Type62.Guildavatar + "}");
                            builder.Append("{s:" + room.Type62.Eventname + "}");
                            builder.Append("{s:" + room.Type62.Eventdescription + "}");
                            builder.Append("{i:" + room.Type62.EventID + "}");
                            break;
                    }
                }
            }
            // No closing marker is added, so the text ends with the last token written, which is
            // {i:0} when there are no categories.
            return builder.ToString();
        }
    }

    public class NewNavigatorSearchResults_Category
    {
        public string Unknown { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// This field and the ones around it are written in declaration order. RoomsCount is kept
        /// separately and is not used when the text is built.
        /// </summary>
        public int ShowMoreResultsOfCategory { get; set; }
        public bool CollapsedState { get; set; }
        public int Displaymode { get; set; }
        public int RoomsCount { get; set; }
        public List<NewNavigatorSearchResults_Category_Room> Rooms { get; set; }
    }

    /// <summary>
    /// A room entry whose fields up to Tags are written in a fixed order, followed by Type and at
    /// most one TypeNN block. Of the twelve block properties, only the one matching Type is read.
    /// </summary>
    public class NewNavigatorSearchResults_Category_Room
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int OwnerID { get; set; }
        public string Ownername { get; set; }
        public int DoorState { get; set; }
        public int Unknown2 { get; set; }
        public int MaxUsers { get; set; }
        public string Description { get; set; }
        public int KickState { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public int Category { get; set; }
        public int TagsCount { get; set; }
        public List<NewNavigatorSearchResults_Category_Room_Tag> Tags { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// Types 32, 40 and 56 have classes with no fields and no case in getStructure. Rooms of
        /// those types, or of any unlisted type, end right after the type integer.
        /// </summary>
        public NewNavigatorSearchResults_Category_Room_Type32 Type32 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type34 Type34 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type40 Type40 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type41 Type41 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type42 Type42 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type43 Type43 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type44 Type44 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type46 Type46 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type56 Type56 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type58 Type58 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type60 Type60 { get; set; }
        public NewNavigatorSearchResults_Category_Room_Type62 Type62 { get; set; }
    }

    /// <summary>
    /// Single-string wrapper; each tag becomes one {s:..} token.
    /// </summary>
    public class NewNavigatorSearchResults_Category_Room_Tag
    {
        public string Tag { get; set; }
    }

    /// <summary>
    /// Empty marker class; getStructure has no case for type 32.
    /// </summary>
    public class NewNavigatorSearchResults_Category_Room_Type32
    {
    }

    public class NewNavigatorSearchResults_Category_Room_Type34
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
    }

    public class NewNavigatorSearchResults_Category_Room_Type40
    {
    }

    public class NewNavigatorSearchResults_Category_Room_Type41
    {
        public string RoomImage { get; set; }
    }

    public class NewNavigatorSearchResults_Category_Room_Type42
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
    }

    public class NewNavigatorSearchResults_Category_Room_Type43
    {
        public string RoomImage { get; set; }
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
    }

    public class NewNavigatorSearchResults_Category_Room_Type44
    {
        public string Eventname { get; set; }
        public string Eventdescription { get; set; }
        public int EventID { get; set; }
    }

    public class NewNavigatorSearchResults_Category_Room_Type46
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
        public string Eventname { get; set; }
        public string Eventdescription { get; set; }
        public int EventID { get; set; }
    }

    public class NewNavigatorSearchResults_Category_Room_Type56
    {
    }

    public class NewNavigatorSearchResults_Category_Room_Type58
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
    }

    public class NewNavigatorSearchResults_Category_Room_Type60
    {
        public string Eventname { get; set; }
        public string Eventdescription { get; set; }
        public int EventID { get; set; }
    }

    public class NewNavigatorSearchResults_Category_Room_Type62
    {
        public int GuildID { get; set; }
        public string Guildname { get; set; }
        public string Guildavatar { get; set; }
        public string Eventname { get; set; }
        public string Eventdescription { get; set; }
        public int EventID { get; set; }
    }
}
