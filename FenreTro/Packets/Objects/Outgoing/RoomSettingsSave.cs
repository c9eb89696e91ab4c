/*
 * Builds an outgoing room settings save request from plain settable properties, and getStructure
 * writes them as packet text. getStructure appends a fixed prefix, then each value wrapped as
 * {i:...}, {s:...} or {b:true}/{b:false}. The tag list goes out as a count followed by one {s:...}
 * per RoomSettingsSave_Tag. getStructure does not use the TagsCount property; the count it sends
 * comes from Tags, so Tags must be set before the call.
 */
namespace FenreTro.Packets.Objects.Outgoing
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Outgoing RoomSettingsSave message, as read by Parser.OutRoomSettingsSave
    /// </summary>
    public class RoomSettingsSave
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int DoorState { get; set; }
        public string Password { get; set; }
        public int MaxUsers { get; set; }
        public int Category { get; set; }
        public int TagsCount { get; set; }
        public List<RoomSettingsSave_Tag> Tags { get; set; }
        public int TradeState { get; set; }
        public bool AllowPets { get; set; }
        public bool AllowOtherPetsToEat { get; set; }
        public bool AllowMoveThoughUsers { get; set; }
        public bool HCHideWalls { get; set; }
        public int HCWalltype { get; set; }
        public int HCFloortype { get; set; }
        public int MuteState { get; set; }
        public int KickState { get; set; }
        public int BanState { get; set; }
        public int HCChatmode { get; set; }
        public int HCBubbletype { get; set; }
        public int HCScrollSpeed { get; set; }
        public int HCChatDistance { get; set; }
        public int HCSpamProtection { get; set; }
        public bool NavigatorTopList { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutRoomSettingsSave reads them
        /// </summary>
        public string getStructure()
        {
            // A StringBuilder starts with the fixed prefix, and every later piece is appended in
            // the exact order the fields must appear.
            StringBuilder builder = new StringBuilder("{l}{hn:RoomSettingsSave}");
            builder.Append("{i:" + ID + "}");
            builder.Append("{s:" + Name + "}");
            builder.Append("{s:" + Description + "}");
            builder.Append("{i:" + DoorState + "}");
            builder.Append("{s:" + Password + "}");
            builder.Append("{i:" + MaxUsers + "}");
            builder.Append("{i:" + Category + "}");
            // The count is taken from Tags.Count rather than TagsCount, so it always matches the
            // loop below; if Tags is null, this line throws a NullReferenceException.
            builder.Append("{i:" + Tags.Count + "}");
            // Each tag string follows the count in list order: two tags "a" and "b" give
            // {i:2}{s:a}{s:b}, and an empty list writes only {i:0}.
            foreach (RoomSettingsSave_Tag tag in Tags)
            {
                builder.Append("{s:" + tag.Tag + "}");
            }
            builder.Append("{i:" + TradeState + "}");
            // Bools are written out as the words true and false, not as 1 or 0.
            builder.Append("{b:" + (AllowPets ? "true" : "false") + "}");
            builder.Append("{b:" + (AllowOtherPetsToEat ? "true" : "false") + "}");
            builder.Append("{b:" + (AllowMoveThoughUsers ? "true" : "false") + "}");
            builder.Append("{b:" + (HCHideWalls ? "true" : "false") + "}");
            builder.Append("{i:" + HCWalltype + "}");
            builder.Append("{i:" + HCFloortype + "}");
            builder.Append("{i:" + MuteState + "}");
            builder.Append("{i:" + KickState + "}");
            builder.Append("{i:" + BanState + "}");
            builder.Append("{i:" + HCChatmode + "}");
            builder.Append("{i:" + HCBubbletype + "}");
            builder.Append("{i:" + HCScrollSpeed + "}");
            builder.Append("{i:" + HCChatDistance + "}");
            builder.Append("{i:" + HCSpamProtection + "}");
            builder.Append("{b:" + (NavigatorTopList ? "true" : "false") + "}");
            return builder.ToString();
        }
    }

    /// <summary>
    /// One entry of Tags; getStructure writes only its Tag string.
    /// </summary>
    public class RoomSettingsSave_Tag
    {
        public string Tag { get; set; }
    }
}
