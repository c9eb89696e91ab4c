/*
 * Holds the values of a room settings message and rebuilds its packet text in getStructure. The
 * text is the fixed prefix {l}{hn:RoomSettings} followed by each field as an {i:}, {s:} or {b:}
 * tag in a fixed order. The tags are written as a count followed by one {s:} entry per tag. Tags
 * must be set before getStructure is called.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Incoming RoomSettings message, as read by Parser.InRoomSettings
    /// </summary>
    public class RoomSettings
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int DoorState { get; set; }
        public int Category { get; set; }
        public int MaxUsers { get; set; }
        public int Unknown { get; set; }
        /// <summary>
        /// getStructure does not read this; it writes Tags.Count instead, so a stale value here
        /// does not change the output.
        /// </summary>
        public int TagsCount { get; set; }
        /// <summary>
        /// Must be non-null when getStructure runs, because its Count is read there. An empty list
        /// gives {i:0} and no tag entries.
        /// </summary>
        public List<RoomSettings_Tag> Tags { get; set; }
        public int TradeState { get; set; }
        public int AllowPets { get; set; }
        public int AllowOtherPetsToEat { get; set; }
        public int AllowMoveThoughUsers { get; set; }
        public int HCHideWalls { get; set; }
        public int HCWalltype { get; set; }
        public int HCFloortype { get; set; }
        public int HCChatmode { get; set; }
        public int HCBubbletype { get; set; }
        public int HCScrollSpeed { get; set; }
        public int HCChatDistance { get; set; }
        public int HCSpamProtection { get; set; }
        public bool NavigatorTopList { get; set; }
        public int MuteState { get; set; }
        public int KickState { get; set; }
        public int BanState { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InRoomSettings reads them
        /// </summary>
        public string getStructure()
        {
            StringBuilder builder = new StringBuilder("{l}{hn:RoomSettings}");
            builder.Append("{i:" + ID + "}");
            builder.Append("{s:" + Name + "}");
            builder.Append("{s:" + Description + "}");
            builder.Append("{i:" + DoorState + "}");
            builder.Append("{i:" + Category + "}");
            builder.Append("{i:" + MaxUsers + "}");
            builder.Append("{i:" + Unknown + "}");
            // The count comes from the list itself, so it always matches the number of {s:}
            // entries that follow. For example, tags "a" and "b" give {i:2}{s:a}{s:b}.
            builder.Append("{i:" + Tags.Count + "}");
            foreach (RoomSettings_Tag tag in Tags)
            {
                // A null Tag concatenates as empty text, which gives {s:}.
                builder.Append("{s:" + tag.Tag + "}");
            }
            builder.Append("{i:" + TradeState + "}");
            builder.Append("{i:" + AllowPets + "}");
            builder.Append("{i:" + AllowOtherPetsToEat + "}");
            builder.Append("{i:" + AllowMoveThoughUsers + "}");
            builder.Append("{i:" + HCHideWalls + "}");
            builder.Append("{i:" + HCWalltype + "}");
            builder.Append("{i:" + HCFloortype + "}");
            builder.Append("{i:" + HCChatmode + "}");
            builder.Append("{i:" + HCBubbletype + "}");
            builder.Append("{i:" + HCScrollSpeed + "}");
            builder.Append("{i:" + HCChatDistance + "}");
            builder.Append("{i:" + HCSpamProtection + "}");
            // Spelled out in lowercase because bool.ToString would give True or False.
            builder.Append("{b:" + (NavigatorTopList ? "true" : "false") + "}");
            builder.Append("{i:" + MuteState + "}");
            builder.Append("{i:" + KickState + "}");
            builder.Append("{i:" + BanState + "}");
            return builder.ToString();
        }
    }

    /// <summary>
    /// One room tag string, one per entry of RoomSettings.Tags.
    /// </summary>
    public class RoomSettings_Tag
    {
        public string Tag { get; set; }
    }
}
