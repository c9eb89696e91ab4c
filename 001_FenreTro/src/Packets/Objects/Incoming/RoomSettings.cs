namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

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
        public int TagsCount { get; set; }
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
    }

    public class RoomSettings_Tag
    {
        public string Tag { get; set; }
    }
}
