namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming NewNavigatorSearchResults message, as read by Parser.InNewNavigatorSearchResults
    /// </summary>
    public class NewNavigatorSearchResults
    {
        public string Section { get; set; }
        public string SearchQuery { get; set; }
        public int CategoriesCount { get; set; }
        public List<NewNavigatorSearchResults_Category> Categories { get; set; }
    }

    public class NewNavigatorSearchResults_Category
    {
        public string Unknown { get; set; }
        public string Name { get; set; }
        public int ShowMoreResultsOfCategory { get; set; }
        public bool CollapsedState { get; set; }
        public int Displaymode { get; set; }
        public int RoomsCount { get; set; }
        public List<NewNavigatorSearchResults_Category_Room> Rooms { get; set; }
    }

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

    public class NewNavigatorSearchResults_Category_Room_Tag
    {
        public string Tag { get; set; }
    }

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
