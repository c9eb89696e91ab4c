namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming GuildManage message, as read by Parser.InGuildManage
    /// </summary>
    public class GuildManage
    {
        public int HeadquartersCount { get; set; }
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
    }

    public class GuildManage_Headerquarter
    {
        public int RoomID { get; set; }
        public string Roomname { get; set; }
        public bool Unknown { get; set; }
    }
}
