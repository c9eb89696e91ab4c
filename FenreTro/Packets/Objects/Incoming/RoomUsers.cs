/*
 * Models a room's occupants as three separate lists of users, pets and bots, and rebuilds their
 * packet text in getStructure. Every entry starts with the same nine fields, from ID through
 * Unknown1. Then comes a fixed type number (1 for users, 2 for pets, 4 for bots) and a tail whose
 * layout depends on the kind. The count written first is the sum of the three list sizes. All
 * three lists must be non-null before the call, since each one's Count is read.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Incoming RoomUsers message, as read by Parser.InRoomUsers
    /// </summary>
    public class RoomUsers
    {
        /// <summary>
        /// getStructure ignores this and sums the list counts instead. With 2 users, 1 pet and 0
        /// bots it writes {i:3}, whatever this property holds.
        /// </summary>
        public int UsersCount { get; set; }
        public List<RoomUsers_Bot> Bots { get; set; }
        public List<RoomUsers_Pet> Pets { get; set; }
        public List<RoomUsers_User> Users { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InRoomUsers reads them
        /// </summary>
        public string getStructure()
        {
            StringBuilder builder = new StringBuilder("{l}{hn:RoomUsers}");
            // Users, then pets, then bots. Each entry's type is taken from its list, so it always
            // matches the tail written after it.
            builder.Append("{i:" + (Users.Count + Pets.Count + Bots.Count) + "}");
            foreach (RoomUsers_User user in Users)
            {
                builder.Append("{i:" + user.UserID + "}");
                builder.Append("{s:" + user.Username + "}");
                builder.Append("{s:" + user.Motto + "}");
                builder.Append("{s:" + user.Figure + "}");
                builder.Append("{i:" + user.UserRoomID + "}");
                builder.Append("{i:" + user.CurPosX + "}");
                builder.Append("{i:" + user.CurPosY + "}");
                builder.Append("{s:" + user.CurPosZ + "}");
                builder.Append("{i:" + user.Unknown1 + "}");
                builder.Append("{i:1}");
                builder.Append("{s:" + user.Gender + "}");
                builder.Append("{i:" + user.GuildID + "}");
                builder.Append("{i:" + user.Unknown2 + "}");
                builder.Append("{s:" + user.Guildname + "}");
                builder.Append("{s:" + user.Unknown3 + "}");
                builder.Append("{i:" + user.Unknown4 + "}");
                // Written as lowercase text, since bool.ToString would give True or False.
                builder.Append("{b:" + (user.Unknown5 ? "true" : "false") + "}");
            }
            foreach (RoomUsers_Pet pet in Pets)
            {
                builder.Append("{i:" + pet.UserID + "}");
                builder.Append("{s:" + pet.Username + "}");
                builder.Append("{s:" + pet.Motto + "}");
                builder.Append("{s:" + pet.Figure + "}");
                builder.Append("{i:" + pet.UserRoomID + "}");
                builder.Append("{i:" + pet.CurPosX + "}");
                builder.Append("{i:" + pet.CurPosY + "}");
                builder.Append("{s:" + pet.CurPosZ + "}");
                builder.Append("{i:" + pet.Unknown1 + "}");
                builder.Append("{i:2}");
                // The pet tail differs from the user tail: it has no gender or guild fields, and
                // carries an owner ID and name between unknown values, ending on Unknown7.
                builder.Append("{i:" + pet.Unknown2 + "}");
                builder.Append("{i:" + pet.OwnerID + "}");
                builder.Append("{s:" + pet.Ownername + "}");
                builder.Append("{i:" + pet.Unknown3 + "}");
                builder.Append("{i:" + pet.Unknown4 + "}");
                builder.Append("{s:" + pet.Unknown5 + "}");
                builder.Append("{i:" + pet.Unknown6 + "}");
                builder.Append("{s:" + pet.Unknown7 + "}");
            }
            foreach (RoomUsers_Bot bot in Bots)
            {
                builder.Append("{i:" + bot.UserID + "}");
                builder.Append("{s:" + bot.Username + "}");
                builder.Append("{s:" + bot.Motto + "}");
                builder.Append("{s:" + bot.Figure + "}");
                builder.Append("{i:" + bot.UserRoomID + "}");
                builder.Append("{i:" + bot.CurPosX + "}");
                builder.Append("{i:" + bot.CurPosY + "}");
                builder.Append("{s:" + bot.CurPosZ + "}");
                builder.Append("{i:" + bot.Unknown1 + "}");
                builder.Append("{i:4}");
                // The bot tail is gender, owner ID and name, then a counted list of shorts.
                // Unknown2 is not included in the output.
                builder.Append("{s:" + bot.Gender + "}");
                builder.Append("{i:" + bot.OwnerID + "}");
                builder.Append("{s:" + bot.Ownername + "}");
                // This is the count of the shorts that follow, and a null Unknown3 throws here.
                // With values 258 and 5, it writes {i:2} followed by two raw byte pairs.
                builder.Append("{i:" + bot.Unknown3.Count + "}");
                // A short has no tag, so its two bytes go in as raw text.
                foreach (ushort value in bot.Unknown3)
                {
                    // BigEndian.GetBytes puts the high byte first, so 258 becomes the bytes 1 then
                    // 2 before HMessage.ToString turns them into text.
                    builder.Append(global::FenreTro.HMessage.HMessage.ToString(Sulakore.Protocol.BigEndian.GetBytes(value)));
                }
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// A bot entry. getStructure writes 4 in place of Type.
    /// </summary>
    public class RoomUsers_Bot
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Motto { get; set; }
        public string Figure { get; set; }
        public int UserRoomID { get; set; }
        public int CurPosX { get; set; }
        public int CurPosY { get; set; }
        /// <summary>
        /// Height is held as text and written back with an {s:} tag, while X and Y are written as
        /// {i:}.
        /// </summary>
        public string CurPosZ { get; set; }
        public int Unknown1 { get; set; }
        public int Type { get; set; }
        public string Gender { get; set; }
        public int OwnerID { get; set; }
        public string Ownername { get; set; }
        public int Unknown2 { get; set; }
        /// <summary>
        /// Written as a count followed by two raw bytes per value, not as tagged entries.
        /// </summary>
        public List<UInt16> Unknown3 { get; set; }
    }

    /// <summary>
    /// A pet entry. getStructure writes 2 in place of Type.
    /// </summary>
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

    /// <summary>
    /// A user entry. getStructure writes 1 in place of Type.
    /// </summary>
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
