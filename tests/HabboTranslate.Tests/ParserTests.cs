/*
 * Unit tests for the packet Parser. Each builds a packet from field notation and checks the object
 * that the matching method reads from it. They cover field order, unit lists split by type, room
 * data with a block chosen by a type field, and counts of zero or below. A reflection test also
 * calls every public method on an all-zero packet.
 */
using System;
using System.Linq;
using System.Reflection;
using FenreTro.Packets;
using FenreTro.Packets.Objects.Incoming;
using Sulakore.Protocol;
using Xunit;

namespace HabboTranslate.Tests
{
    public class ParserTests
    {
        private readonly Parser parser = new Parser();

        /// <summary>
        /// Every packet gets header 1, which these tests never check.
        /// </summary>
        private static FenreTro.HMessage.HMessage Packet(string body)
        {
            return new FenreTro.HMessage.HMessage("{l}{u:1}" + body, HDestination.Client);
        }

        /// <summary>
        /// Shared unit prefix: id 11, name, motto, figure, room index 3, x 4, y 5, z as the string
        /// 0.5, and direction 0. The unit's type field follows it.
        /// </summary>
        private const string RoomUnit = "{i:11}{s:name}{s:motto}{s:hd-180}{i:3}{i:4}{i:5}{s:0.5}{i:0}";

        [Fact]
        public void EveryMethod_TurnsAPacketIntoItsObject()
        {
            MethodInfo[] methods = typeof(Parser).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

            // Pins the number of public methods declared on Parser, so this count has to change
            // whenever one is added or removed.
            Assert.Equal(184, methods.Length);
            foreach (MethodInfo method in methods)
            {
                // 4096 zero bytes: every field reads as zero or empty, so each method must return
                // its object without throwing. IsType requires exactly the declared return type.
                object result = method.Invoke(parser, new object[] { new FenreTro.HMessage.HMessage(new byte[4096]) });
                Assert.IsType(method.ReturnType, result);
            }
        }

        [Fact]
        public void InRoomUserTalk_ReadsFieldsInWireOrder()
        {
            RoomUserTalk talk = parser.InRoomUserTalk(Packet("{i:4}{s:hola amigo}{i:0}{i:18}{i:0}{i:-1}"));

            Assert.Equal(4, talk.UserRoomID);
            Assert.Equal("hola amigo", talk.Message);
            Assert.Equal(18, talk.BorderType);
            // Unknown3 is the last int in the packet.
            Assert.Equal(-1, talk.Unknown3);
        }

        [Fact]
        public void InRoomUsers_SortsUnitsByTypeAndSkipsUnknownTypes()
        {
            // Units of type 3, 1 (user), 2 (pet) and 4 (bot). Type 3 has no extra fields and is
            // expected to be skipped. The bot's {i:2} is a count followed by two raw big-endian
            // shorts, 1 and 2.
            RoomUsers users = parser.InRoomUsers(Packet("{i:4}"
                + RoomUnit + "{i:3}"
                + RoomUnit + "{i:1}{s:M}{i:7}{i:0}{s:guild}{s:}{i:0}{b:true}"
                + RoomUnit + "{i:2}{i:0}{i:9}{s:owner}{i:0}{i:0}{s:}{i:0}{s:}"
                + RoomUnit + "{i:4}{s:F}{i:9}{s:owner}{i:2}[0][1][0][2]"));

            // The count stays 4 as read, even though only three units are kept.
            Assert.Equal(4, users.UsersCount);
            Assert.Equal("guild", Assert.Single(users.Users).Guildname);
            Assert.Equal("owner", Assert.Single(users.Pets).Ownername);
            RoomUsers_Bot bot = Assert.Single(users.Bots);
            Assert.Equal(new ushort[] { 1, 2 }, bot.Unknown3);
            Assert.Equal("0.5", bot.CurPosZ);
        }

        [Fact]
        public void InRoomData_FillsOnlyTheBlockThatTheTypeSelects()
        {
            // The head ends with a tag count of 1 and its tag; every room shares the same tail.
            string head = "{b:false}{i:77}{s:room}{i:5}{s:owner}{i:0}{i:0}{i:25}{s:desc}{i:0}{i:0}{i:0}{i:1}{i:1}{s:tag}";
            string tail = "{b:true}{b:false}{b:false}{b:false}{i:1}{i:2}{b:false}{b:false}{b:false}{b:false}{b:false}{i:0}{i:1}{i:2}{i:3}{i:4}";

            RoomData type43 = parser.InRoomData(Packet(head + "{i:43}{s:image}{i:8}{s:guild}{s:badge}" + tail));
            RoomData type62 = parser.InRoomData(Packet(head + "{i:62}{i:8}{s:guild}{s:badge}{s:event}{s:about}{i:9}" + tail));
            // Type 99 selects no block, yet the tail is still expected to read the same.
            RoomData type99 = parser.InRoomData(Packet(head + "{i:99}" + tail));

            Assert.Equal("tag", type43.Tags.Single().Tag);
            Assert.Equal("image", type43.Type43.RoomImage);
            Assert.Equal("guild", type43.Type43.Guildname);
            // The block that the type did not select keeps its strings null.
            Assert.Null(type43.Type42.Guildname);
            Assert.Equal("event", type62.Type62.Eventname);
            Assert.Equal(9, type62.Type62.EventID);
            foreach (RoomData room in new[] { type43, type62, type99 })
            {
                Assert.True(room.Unknown5);
                Assert.Equal(2, room.TradeState);
                Assert.Equal(4, room.SpamProtection);
            }
        }

        [Fact]
        public void CountOfZeroOrBelow_GivesAnEmptyListAndKeepsTheCount()
        {
            // A count of -1 with nothing after it yields an empty list, while the count is kept as
            // read.
            UserBadges badges = parser.InUserBadges(Packet("{i:5}{i:-1}"));

            Assert.Equal(5, badges.UserID);
            Assert.Equal(-1, badges.BadgesCount);
            Assert.Empty(badges.Badges);
        }
    }
}
