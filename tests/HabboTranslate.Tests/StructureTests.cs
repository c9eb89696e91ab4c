/*
 * Checks that incoming and outgoing messages, once parsed, turned back into a structure string
 * with getStructure, built into a packet by Functions.GetPacket and parsed again, come back with
 * the same header and the same values. The parser and the Functions instance are fields, so each
 * test shares one setup. RoundTrip is the common path: it builds the packet, reads it back, checks
 * the header, checks that the read used the whole body, and compares both objects as JSON. Each
 * test first edits a field of the parsed object, so the comparison shows that an edited value
 * survives the round trip.
 */
using System;
using FenreTro.Packets;
using FenreTro.Packets.Objects.Incoming;
using Newtonsoft.Json;
using Sulakore.Protocol;
using Xunit;

namespace HabboTranslate.Tests
{
    /// <summary>
    /// A parsed message rebuilt with getStructure and sent the way the module sends it reads back
    /// to the same values.
    /// </summary>
    public class StructureTests
    {
        /// <summary>
        /// Used both to read the test packets and as the read function passed to RoundTrip.
        /// </summary>
        private readonly Parser parser = new Parser();
        /// <summary>
        /// The hashes file pairs each message name with a hash and the form pairs each hash with a
        /// header. So RoomUserTalk goes through h1 to 1001 and RequestRoomLoad goes through h5 to
        /// 2005, the values the tests expect.
        /// </summary>
        private readonly Functions functions = new Functions(
            Fixtures.Form(new TestConnection(), ("h1", 1001), ("h2", 1002), ("h3", 1003), ("h4", 1004), ("h5", 2005)),
            Fixtures.HashesFile("Incoming\tRoomUserTalk\th1", "Incoming\tRoomData\th2", "Incoming\tRoomFloorItems\th3", "Incoming\tRoomUsers\th4", "Outgoing\tRequestRoomLoad\th5"));

        /// <summary>
        /// Returns the re-read object so a caller can assert on a single field as well.
        /// </summary>
        private T RoundTrip<T>(T parsed, Func<T, string> structure, Func<FenreTro.HMessage.HMessage, T> read, HDestination destination, int header)
        {
            FenreTro.HMessage.HMessage packet = functions.GetPacket(structure(parsed), destination);
            T again = read(packet);

            Assert.Equal(header, packet.Header);
            // The reader's position must end six bytes short of the serialized length. A structure
            // string that writes extra or missing fields fails here even when the values match.
            Assert.Equal(packet.ToBytes().Length - 6, packet.Position);
            // Comparing JSON checks every serialized member without the packet types having to
            // override Equals.
            Assert.Equal(JsonConvert.SerializeObject(parsed), JsonConvert.SerializeObject(again));
            return again;
        }

        private static FenreTro.HMessage.HMessage Packet(string body)
        {
            // Adds the same fixed prefix to each body and marks it Client-bound before a parser
            // reads it.
            return new FenreTro.HMessage.HMessage("{l}{u:1}" + body, HDestination.Client);
        }

        [Fact]
        public void PlainFields_KeepTheTranslatedText()
        {
            RoomUserTalk talk = parser.InRoomUserTalk(Packet("{i:4}{s:hola}{i:0}{i:18}{i:0}{i:-1}"));
            // Changes the text after parsing, so the assertion proves the changed text is written
            // back.
            talk.Message = "hello [hola]";

            Assert.Equal("hello [hola]", RoundTrip(talk, t => t.getStructure(), parser.InRoomUserTalk, HDestination.Client, 1001).Message);
            // Covers the outgoing direction: the destination is Server and the expected header
            // comes from the Outgoing entry.
            RoundTrip(new FenreTro.Packets.Objects.Outgoing.RequestRoomLoad { ID = 77, Unknown1 = "", Unknown2 = -1 }, r => r.getStructure(), parser.OutRequestRoomLoad, HDestination.Server, 2005);
        }

        [Fact]
        public void AListAndATypeBlock_WriteOnlyTheSelectedBlock()
        {
            RoomData room = parser.InRoomData(Packet("{b:true}{i:77}{s:sala}{i:5}{s:owner}{i:1}{i:0}{i:25}{s:desc}{i:0}{i:0}{i:0}{i:1}{i:2}{s:uno}{s:dos}"
                + "{i:43}{s:image}{i:8}{s:guild}{s:badge}"
                + "{b:true}{b:false}{b:true}{b:false}{i:1}{i:2}{b:false}{b:true}{b:false}{b:true}{b:false}{i:0}{i:1}{i:2}{i:3}{i:4}"));
            // The edited name lives in the Type43 block, which the type value 43 in the input
            // selects.
            room.Type43.Guildname = "gremio";

            Assert.Equal("gremio", RoundTrip(room, r => r.getStructure(), parser.InRoomData, HDestination.Client, 1002).Type43.Guildname);
            // The list entries are followed directly by the type 43 block with the new guild name,
            // and then the next boolean.
            Assert.Contains("{s:uno}{s:dos}{i:43}{s:image}{i:8}{s:gremio}{s:badge}{b:true}", room.getStructure());
        }

        [Fact]
        public void NestedLists_KeepTheirCountsAndEntries()
        {
            RoomFloorItems items = parser.InRoomFloorItems(Packet("{i:1}{i:5}{s:owner}{i:2}"
                + "{i:1}{i:100}{i:1}{i:2}{i:0}{s:0.0}{s:}{i:0}{i:6}{s:a}{i:1}{i:2}{i:2}{i:10}{i:1}{s:x}{i:11}{i:2}{s:y}{s:z}{i:-1}{i:0}{i:5}"
                + "{i:2}{i:101}{i:3}{i:4}{i:2}{s:1.5}{s:}{i:0}{i:1}{i:1}{s:state}{s:on}{i:-1}{i:0}{i:5}"));

            RoomFloorItems again = RoundTrip(items, i => i.getStructure(), parser.InRoomFloorItems, HDestination.Client, 1003);
            // Reaches the second level of nesting, the Subparams of the second Params entry. This
            // shows that inner counts and entries come back in order.
            Assert.Equal(new[] { "y", "z" }, again.Furnis[0].Subtype6.Params[1].Subparams.ConvertAll(s => s.Content));
        }

        [Fact]
        public void RoomUsers_WriteEachTypesTail()
        {
            // Each of the three users shares this opening. Only the tails after it differ, one
            // tail per type value.
            string unit = "{i:11}{s:name}{s:motto}{s:hd-180}{i:3}{i:4}{i:5}{s:0.5}{i:0}";
            RoomUsers users = parser.InRoomUsers(Packet("{i:3}"
                + unit + "{i:1}{s:M}{i:7}{i:0}{s:guild}{s:}{i:0}{b:true}"
                + unit + "{i:2}{i:0}{i:9}{s:owner}{i:0}{i:0}{s:}{i:0}{s:}"
                + unit + "{i:4}{s:F}{i:9}{s:owner}{i:2}[0][1][1]A"));
            users.Users[0].Motto = "hello [hola]";

            // The bot's Unknown3 must come back as the two values 1 and 321.
            Assert.Equal(new ushort[] { 1, 321 }, RoundTrip(users, u => u.getStructure(), parser.InRoomUsers, HDestination.Client, 1004).Bots[0].Unknown3);
        }
    }
}
