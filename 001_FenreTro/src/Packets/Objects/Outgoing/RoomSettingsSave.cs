namespace FenreTro.Packets.Objects.Outgoing
{
    using System.Collections.Generic;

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
    }

    public class RoomSettingsSave_Tag
    {
        public string Tag { get; set; }
    }
}
