namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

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
        public int TagsCount { get; set; }
        public List<RoomData_Tag> Tags { get; set; }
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
    }

    public class RoomData_Tag
    {
        public string Tag { get; set; }
    }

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
