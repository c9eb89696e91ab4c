/*
 * Checks Functions, built on a fixture form whose game maps hashIn to 1001 and hashOut to 2002,
 * and on a hashes file made from HashLines. The tests cover reading that file, finding headers by
 * hash, name or tag, building and sending packets, and the text forms of control characters and
 * big-endian numbers. Dialogs.Answer runs each action while answering OK, and its result is
 * compared with the warnings expected. A TotalIncoming of 0 stands for a session with no traffic
 * yet.
 */
using System.Windows.Forms;
using FenreTro.Packets;
using Sulakore.Protocol;
using Xunit;

namespace HabboTranslate.Tests
{
    public class FunctionsTests
    {
        /// <summary>
        /// NoHash has an empty third field, and the line after it has only two fields.
        /// </summary>
        private static readonly string[] HashLines =
        {
            "Incoming\tRoomUserTalk\thashIn",
            "Outgoing\tRoomUserTalk\thashOut",
            "Incoming\tNoHash\t",
            "Incoming\ttoo short",
            ""
        };

        private static Functions Create(TestConnection connection)
        {
            return new Functions(Fixtures.Form(connection, ("hashIn", 1001), ("hashOut", 2002)), Fixtures.HashesFile(HashLines));
        }

        [Fact]
        public void LoadHashes_ReadsTabSeparatedLinesAndSkipsShortOnes()
        {
            Functions functions = Create(new TestConnection());

            // Three entries: both full lines and NoHash; the two-field line and the empty line are
            // skipped.
            Assert.Equal(3, functions.Hashes.Count);
            Assert.Equal("Outgoing", functions.Hashes[1].Direction);
            Assert.Equal("RoomUserTalk", functions.Hashes[1].Name);
            Assert.Equal("hashOut", functions.Hashes[1].Hashvalue);
            // Each entry is expected to carry an ID of six characters.
            Assert.Equal(6, functions.Hashes[0].ID.Length);
        }

        [Fact]
        public void GetHeaderByName_TakesTheDirectionsEntry()
        {
            Functions functions = Create(new TestConnection());

            // Client reads the Incoming entry (hashIn, 1001) and Server reads the Outgoing one
            // (hashOut, 2002).
            Assert.Equal(1001, functions.GetHeaderByName("RoomUserTalk", HDestination.Client));
            Assert.Equal(2002, functions.GetHeaderByName("RoomUserTalk", HDestination.Server));
        }

        [Fact]
        public void GetHeaderByName_WarnsAndGivesZeroForAnEmptyHashOrANameMissingInThatDirection()
        {
            Functions functions = Create(new TestConnection());
            ushort header = 1;

            // An empty hash and a name with no Outgoing entry must each raise one Warning and give
            // 0, replacing the preset 1.
            Assert.Equal(new[] { "Warning" }, Dialogs.Answer(DialogResult.OK, () => header = functions.GetHeaderByName("NoHash", HDestination.Client)));
            Assert.Equal(0, header);
            Assert.Single(Dialogs.Answer(DialogResult.OK, () => header = functions.GetHeaderByName("NoHash", HDestination.Server)));
            Assert.Equal(0, header);
        }

        [Fact]
        public void GetHeader_GivesZeroWithoutWarningBeforeAnyTraffic()
        {
            // With no incoming packets counted, a known hash gives 0 and no dialog.
            Functions functions = Create(new TestConnection { TotalIncoming = 0 });
            ushort header = 1;

            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => header = functions.GetHeader("hashIn")));
            Assert.Equal(0, header);
        }

        [Fact]
        public void GetHeaderByString_ResolvesOneTagInTheOrderUThenHThenHn()
        {
            Functions functions = Create(new TestConnection());

            // A u tag wins even after an h tag. An h tag beats hn and resolves hashIn to 1001
            // although the destination is Server. Text with no tag comes back unchanged.
            Assert.Equal("5", functions.GetHeaderByString("{h:hashIn}{u:5}", HDestination.Client));
            Assert.Equal("1001", functions.GetHeaderByString("{hn:RoomUserTalk}{h:hashIn}", HDestination.Server));
            Assert.Equal("2002", functions.GetHeaderByString("{l}{hn:RoomUserTalk}", HDestination.Server));
            Assert.Equal("no tags", functions.GetHeaderByString("no tags", HDestination.Server));
        }

        [Fact]
        public void GetPacket_TurnsHashAndNameTagsIntoHeaders()
        {
            Functions functions = Create(new TestConnection());

            FenreTro.HMessage.HMessage byName = functions.GetPacket("{l}{hn:RoomUserTalk}{i:7}{s:hola}{b:true}", HDestination.Server);
            FenreTro.HMessage.HMessage byHash = functions.GetPacket("{l}{h:hashIn}{i:-3}", HDestination.Client);

            Assert.Equal(2002, byName.Header);
            Assert.Equal(7, byName.ReadInteger());
            Assert.Equal("hola", byName.ReadString());
            Assert.True(byName.ReadBoolean());
            // Length 6 is 2 header bytes plus 4 int bytes; 3,233 is 3*256+233 = 1001;
            // 255,255,255,253 is -3 in big-endian two's complement.
            Assert.Equal(new byte[] { 0, 0, 0, 6, 3, 233, 255, 255, 255, 253 }, byHash.ToBytes());
        }

        [Fact]
        public void Send_PassesTheBytesToTheConnection_OrWarnsWithoutTraffic()
        {
            TestConnection connection = new TestConnection();
            Functions functions = Create(connection);

            functions.SendToServerAsync("{l}{hn:RoomUserTalk}{s:hi}");
            functions.SendToClientAsync("{l}{hn:RoomUserTalk}{s:hi}");

            // 7,210 is 7*256+210 = 2002; then come the length 0,2 and the bytes 104,105 for "hi".
            // The client copy differs only in its header, 3,233 = 1001.
            Assert.Equal(new byte[] { 0, 0, 0, 6, 7, 210, 0, 2, 104, 105 }, connection.ToServer[0]);
            Assert.Equal(new byte[] { 0, 0, 0, 6, 3, 233, 0, 2, 104, 105 }, connection.ToClient[0]);

            connection.TotalIncoming = 0;
            // Without traffic the send warns and nothing reaches the connection, so ToServer keeps
            // only the first packet.
            Assert.Equal(new[] { "Warning" }, Dialogs.Answer(DialogResult.OK, () => functions.SendToServerAsync("{l}{u:1}")));
            Assert.Single(connection.ToServer);
        }

        [Fact]
        public void EscapedChars_TurnCodesZeroToThirteenIntoTagsAndBack()
        {
            Functions functions = Create(new TestConnection());

            // Tab and carriage return become [9] and [13]; a literal [14] stays as it is in both
            // directions.
            Assert.Equal("a[9]b[13][14]", functions.NormalToEscapedChars("a\tb\r[14]"));
            Assert.Equal("a\tb\r[14]", functions.EscapedToNormalChars("a[9]b[13][14]"));
            Assert.Null(functions.NormalToEscapedChars(null));
        }

        [Fact]
        public void EncodeAndDecode_UseBigEndianBytesAsText()
        {
            Functions functions = Create(new TestConnection());

            Assert.Equal("[0][0][0][1]", functions.EncodeInt32(1));
            // 258 = 1*256+2, so it encodes as [1][2]. -2 must survive the round trip, and a lone
            // space must decode to 0 without throwing.
            Assert.Equal("[1][2]", functions.EncodeUShort16(258));
            Assert.Equal(-2, functions.DecodeInt32(functions.EncodeInt32(-2)));
            Assert.Equal(258, functions.DecodeUShort16("[1][2]"));
            Assert.Equal(0, functions.DecodeInt32(" "));
        }
    }
}
