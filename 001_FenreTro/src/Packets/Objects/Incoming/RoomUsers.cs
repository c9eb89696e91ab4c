namespace FenreTro.Packets.Objects.Incoming
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Incoming RoomUsers message, as read by Parser.InRoomUsers
    /// </summary>
    public class RoomUsers
    {
        public int UsersCount { get; set; }
        public List<RoomUsers_Bot> Bots { get; set; }
        public List<RoomUsers_Pet> Pets { get; set; }
        public List<RoomUsers_User> Users { get; set; }
    }

    public class RoomUsers_Bot
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Motto { get; set; }
        public string Figure { get; set; }
        public int UserRoomID { get; set; }
        public int CurPosX { get; set; }
        public int CurPosY { get; set; }
        public string CurPosZ { get; set; }
        public int Unknown1 { get; set; }
        public int Type { get; set; }
        public string Gender { get; set; }
        public int OwnerID { get; set; }
        public string Ownername { get; set; }
        public int Unknown2 { get; set; }
        public List<UInt16> Unknown3 { get; set; }
    }

    public class RoomUsers_Pet
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Motto { get; set; }
        public string Figure { get; set; }
        public int UserRoomID { get; set; }
        public int CurPosX { get; set; }
        public int CurPosY { get; set; }
        public string CurPosZ { get; set; }
        public int Unknown1 { get; set; }
        public int Type { get; set; }
        public int Unknown2 { get; set; }
        public int OwnerID { get; set; }
        public string Ownername { get; set; }
        public int Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public string Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public string Unknown7 { get; set; }
    }

    public class RoomUsers_User
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Motto { get; set; }
        public string Figure { get; set; }
        public int UserRoomID { get; set; }
        public int CurPosX { get; set; }
        public int CurPosY { get; set; }
        public string CurPosZ { get; set; }
        public int Unknown1 { get; set; }
        public int Type { get; set; }
        public string Gender { get; set; }
        public int GuildID { get; set; }
        public int Unknown2 { get; set; }
        public string Guildname { get; set; }
        public string Unknown3 { get; set; }
        public int Unknown4 { get; set; }
        public bool Unknown5 { get; set; }
    }
}
