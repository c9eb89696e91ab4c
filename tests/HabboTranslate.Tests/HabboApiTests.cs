/*
 * Checks Parser, which turns the game's text and XML gamedata into SortableBindingList rows, works
 * out the gamedata addresses from the external variables, downloads them, and calls the hotel's
 * public API. Most tests pass strings straight to the parse methods or set Parser's address fields
 * by hand. Two tests build Parser from a fixture form whose gamedata names the variables file, and
 * they serve files from a TestListener on the loopback address. Parse or request failures are
 * expected to give empty lists or null rather than exceptions.
 */
using System.Collections.Generic;
using System.Linq;
using FenreTro.Controls;
using FenreTro.HabboAPI;
using FenreTro.HabboAPI.JSON;
using FenreTro.HabboAPI.TEXT;
using Sulakore.Habbo.Web;
using Tangine;
using Xunit;

namespace HabboTranslate.Tests
{
    public class HabboApiTests
    {
        /// <summary>
        /// Two room items and one wall item. chair_basic carries a *1 suffix, an xdim and one part
        /// colour; table_basic has none of these.
        /// </summary>
        private const string Furnidata = "<furnidata><roomitemtypes>"
            + "<furnitype id=\"13\" classname=\"chair_basic*1\"><name>Basic Chair</name><xdim>1</xdim><partcolors><color>#ffffff</color></partcolors></furnitype>"
            + "<furnitype id=\"14\" classname=\"table_basic\"><name>Basic Table</name></furnitype>"
            + "</roomitemtypes><wallitemtypes><furnitype id=\"4001\" classname=\"poster\"><name>Poster</name></furnitype></wallitemtypes></furnidata>";
        private const string Effectmap = "<effectmap><effect id=\"1\" lib=\"Dance1\" type=\"dance\" revision=\"1\"/><effect id=\"2\" lib=\"Glow\" type=\"fx\" revision=\"3\"/></effectmap>";
        private const string Figuremap = "<figuremap><lib id=\"hh_human_hair\" revision=\"1\"><part id=\"100\" type=\"hr\"/></lib><lib id=\"hh_human_shirt\" revision=\"2\"/></figuremap>";
        /// <summary>
        /// Palette 1 has two colours and palette 2 has one. The hr settype points at palette 1 and
        /// holds set 100, with one part, and set 101, with none.
        /// </summary>
        private const string Figuredata = "<figuredata><colors>"
            + "<palette id=\"1\"><color id=\"1\" index=\"1\" club=\"0\" selectable=\"1\">FFCB98</color><color id=\"2\" index=\"2\" club=\"0\" selectable=\"1\">E0A46A</color></palette>"
            + "<palette id=\"2\"><color id=\"3\" index=\"1\" club=\"0\" selectable=\"1\">222222</color></palette>"
            + "</colors><sets><settype type=\"hr\" paletteid=\"1\" mand_m_0=\"0\">"
            + "<set id=\"100\" gender=\"M\" club=\"0\"><part id=\"100\" type=\"hr\" colorable=\"1\" index=\"0\" colorindex=\"1\"/></set>"
            + "<set id=\"101\" gender=\"F\" club=\"0\"/>"
            + "</settype></sets></figuredata>";

        [Fact]
        public void TextsAndProductdata_KeepKeyValueLinesAndProductArrays()
        {
            Parser parser = new Parser();

            // The test expects lines with two = signs or with none to be dropped, while "c=" is
            // kept with an empty value.
            Assert.Equal(new[] { "a=1", "c=" }, parser.getExternalflashtexts("a=1\nb=x=y\nno equals sign\nc=").Select(text => text.ID + "=" + text.Value));
            // Variables follow the same rule, so b=x=y is dropped here too.
            Assert.Equal(new[] { "a" }, parser.getExternalvariables("a=1\nb=x=y").Select(variable => variable.ID));
            // Each line is a JSON array of [code, name, description] arrays. Entries from both
            // lines join in order, and the space after a comma in the first line is accepted.
            SortableBindingList<Productdata> products = parser.getProductdata("[[\"chair\", \"Chair\",\"A chair\"],[\"table\",\"Table\",\"A table\"]]\n[[\"poster\",\"Poster\",\"A poster\"]]");
            Assert.Equal(new[] { "chair:Chair:A chair", "table:Table:A table", "poster:Poster:A poster" }, products.Select(product => product.Code + ":" + product.Name + ":" + product.Description));
        }

        [Fact]
        public void Productdata_WithOneBadLine_IsEmpty()
        {
            // A single two-field entry in the second line empties the whole result, not just that
            // line.
            Assert.Empty(new Parser().getProductdata("[[\"chair\",\"Chair\",\"A chair\"]]\n[[\"table\",\"Table\"]]"));
        }

        [Fact]
        public void Furnidata_GivesRoomAndWallItemsApart()
        {
            Parser parser = new Parser();

            SortableBindingList<FurniDataRoomItem> room = parser.getRoomfurnidata(Furnidata);
            // The *1 suffix is cut from chair_basic*1, and wall items stay out of the room list.
            Assert.Equal(new[] { "13:chair_basic:Basic Chair", "14:table_basic:Basic Table" }, room.Select(item => item.ID + ":" + item.Classname + ":" + item.Name));
            Assert.Equal("1", room[0].XDim);
            Assert.Single(room[0].PartColors);
            // A furnitype without partcolors gets an empty list, not null.
            Assert.Empty(room[1].PartColors);
            FurniDataWallItem wall = Assert.Single(parser.getWallfurnidata(Furnidata));
            Assert.Equal("4001:Poster", wall.ID + ":" + wall.Name);
        }

        [Fact]
        public void EffectmapFiguremapAndFiguredata_GiveTheirEntries()
        {
            Parser parser = new Parser();

            Assert.Equal(new[] { "1:Dance1:dance:1", "2:Glow:fx:3" }, parser.getEffectmap(Effectmap).Select(effect => effect.ID + ":" + effect.Lib + ":" + effect.Type + ":" + effect.Revision));
            Assert.Equal(new[] { "hh_human_hair:1", "hh_human_shirt:2" }, parser.getFiguremap(Figuremap).Select(lib => lib.ID + ":" + lib.Revision));

            SortableBindingList<FigureDataSet> sets = parser.getFiguredata(Figuredata);
            // The type, palette id 1 and mand_m_0 0 come from the settype and are copied to each
            // of its sets.
            Assert.Equal(new[] { "100:M:hr:1:0", "101:F:hr:1:0" }, sets.Select(set => set.ID + ":" + set.Gender + ":" + set.Type + ":" + set.PaletteID + ":" + set.MandM0));
            FigureDataSetsPart part = Assert.Single(sets[0].Parts);
            Assert.Equal("100:hr:1", part.ID + ":" + part.Type + ":" + part.ColorIndex);
            // The part's colours are all of palette 1, the palette its settype names; palette 2 is
            // not used.
            Assert.Equal(new[] { "FFCB98", "E0A46A" }, part.Colors.Select(color => color.Color));
            Assert.Empty(sets[1].Parts);
        }

        [Fact]
        public void MalformedXml_GivesEmptyLists()
        {
            Parser parser = new Parser();

            // Truncated XML, text that is not XML, well-formed XML of another map and an empty
            // string all give empty lists.
            Assert.Empty(parser.getRoomfurnidata("<furnidata><roomitemtypes>"));
            Assert.Empty(parser.getWallfurnidata("not xml"));
            Assert.Empty(parser.getEffectmap(Figuremap));
            Assert.Empty(parser.getFiguremap(""));
            Assert.Empty(parser.getFiguredata("<figuredata><sets>"));
        }

        [Fact]
        public void Variables_ResolveTheAddressesFromTheirKeysElseUnderTheHotel()
        {
            // Setting the fields directly skips the constructor's download. _figuredataurl is
            // preset to check that the variables leave it alone.
            Parser parser = new Parser { _hotelurl = "http://127.0.0.1", _revision = "R1", _figuredataurl = "http://127.0.0.1:5/figuredata" };

            // The client address has no scheme, the avatar configuration refers to it through
            // ${...}, furnidata is absolute, and productdata is a bare path.
            parser.getExternalvariables("flash.client.url=//127.0.0.1/client/\n"
                + "flash.dynamic.avatar.download.configuration=${flash.client.url}avatar/figuremap.xml\n"
                + "furnidata.load.url=http://127.0.0.1:81/furnidata.xml\n"
                + "productdata.load.url=/productdata.txt");

            Assert.Equal("http://127.0.0.1/client/", parser._client);
            Assert.Equal("http://127.0.0.1/client/avatar/figuremap.xml", parser._figuremapurl);
            // The effectmap takes the folder of the resolved figuremap address.
            Assert.Equal("http://127.0.0.1/client/avatar/effectmap.xml", parser._effectmapurl);
            Assert.Equal("http://127.0.0.1:81/furnidata.xml", parser._furnidataurl);
            // The relative productdata path is not used. Productdata, texts and variables fall
            // back to /gamedata/<name>/1 under the hotel.
            Assert.Equal("http://127.0.0.1/gamedata/productdata/1", parser._productdataurl);
            Assert.Equal("http://127.0.0.1/gamedata/external_flash_texts/1", parser._externaltextsurl);
            Assert.Equal("http://127.0.0.1/gamedata/external_variables/1", parser._externalvariablesurl);
            // There is no external.figurepartlist.txt line, so the preset figuredata address
            // stays.
            Assert.Equal("http://127.0.0.1:5/figuredata", parser._figuredataurl);
        }

        [Theory]
        [InlineData("flash.client.url=http://127.0.0.1/c/", "http://127.0.0.1/c/")]
        [InlineData("flash.client.url=127.0.0.1/c/", "http://127.0.0.1/c/")]
        [InlineData("hotel.name=Test", "http://images.habbo.com/gordon/R1/")]
        public void Variables_WithoutAvatarConfiguration_PutTheMapsUnderTheClient(string variables, string client)
        {
            Parser parser = new Parser { _hotelurl = "http://127.0.0.1", _revision = "R1" };

            parser.getExternalvariables(variables);

            Assert.Equal(new[] { client, client + "figuremap.xml", client + "effectmap.xml" }, new[] { parser._client, parser._figuremapurl, parser._effectmapurl });
        }

        [Fact]
        public void Constructor_DownloadsTheVariablesAndTakesEveryGamedataAddressFromThem()
        {
            // /variables is added below, once the listener's address is known.
            Dictionary<string, string> files = new Dictionary<string, string>
            {
                ["/texts"] = "room.welcome=Welcome",
                ["/products"] = "[[\"chair\",\"Chair\",\"A chair\"]]",
                ["/furnidata"] = Furnidata,
                ["/client/avatar/figuremap.xml"] = Figuremap,
                ["/client/avatar/effectmap.xml"] = Effectmap,
                ["/figuredata"] = Figuredata
            };
            // Any other path gets a 404 with an empty body.
            using (TestListener hotel = new TestListener((request, body) => files.TryGetValue(request.Url.AbsolutePath, out string text) ? (200, text) : (404, "")))
            using (ExtensionForm form = Fixtures.Form(new TestConnection()))
            {
                // This productdata.load.url points at /not-this-one, while the gamedata below
                // names /products. The test expects the gamedata address to win and /not-this-one
                // never to be requested.
                files["/variables"] = "flash.client.url=" + hotel.Url + "/client/\n"
                    + "flash.dynamic.avatar.download.configuration=${flash.client.url}avatar/figuremap.xml\n"
                    + "external.texts.txt=" + hotel.Url + "/texts\n"
                    + "furnidata.load.url=" + hotel.Url + "/furnidata\n"
                    + "productdata.load.url=" + hotel.Url + "/not-this-one\n"
                    + "external.figurepartlist.txt=" + hotel.Url + "/figuredata";
                // The gamedata gives the variables address, which the constructor is expected to
                // fetch first.
                form.ModifyGameData(new HGameData(new Dictionary<string, string>
                {
                    ["external.variables.txt"] = hotel.Url + "/variables",
                    ["productdata.load.url"] = hotel.Url + "/products"
                }));

                Parser parser = new Parser(form);

                Assert.Equal("/variables", hotel.Requests[0].Request.Url.AbsolutePath);
                Assert.Equal("http://127.0.0.1", parser._hotelurl);
                // The revision is expected to come from the game of the fixture form.
                Assert.Equal("PRODUCTION-TEST", parser._revision);
                // All six variable lines are kept.
                Assert.Equal(6, parser.getExternalvariables().Count);
                // The parameterless getters return what the constructor downloaded from the
                // addresses it resolved.
                Assert.Equal("Welcome", Assert.Single(parser.getExternalflashtexts()).Value);
                Assert.Equal("chair", Assert.Single(parser.getProductdata()).Code);
                Assert.Equal(2, parser.getRoomfurnidata().Count);
                Assert.Equal("Poster", Assert.Single(parser.getWallfurnidata()).Name);
                // The effectmap and figuremap come from /client/avatar/, built from
                // ${flash.client.url}avatar/figuremap.xml.
                Assert.Equal(2, parser.getEffectmap().Count);
                Assert.Equal(2, parser.getFiguremap().Count);
                Assert.Equal(2, parser.getFiguredata().Count);
                Assert.DoesNotContain(hotel.Requests, entry => entry.Request.Url.AbsolutePath == "/not-this-one");
            }
        }

        [Fact]
        public void Constructor_GivesAWwwVariablesAddressWithoutSchemeHttp()
        {
            using (TestListener hotel = new TestListener((request, body) => (200, "hotel.name=Test")))
            using (ExtensionForm form = Fixtures.Form(new TestConnection()))
            {
                // With the http: scheme cut off, the address starts with //. The parser must add
                // http: back and keep the /www/variables path as given.
                form.ModifyGameData(new HGameData(new Dictionary<string, string> { ["external.variables.txt"] = hotel.Url.Substring("http:".Length) + "/www/variables" }));

                Parser parser = new Parser(form);

                Assert.Equal(hotel.Url + "/www/variables", parser._externalvariablesurl);
                Assert.Equal("/www/variables", hotel.Requests[0].Request.Url.AbsolutePath);
            }
        }

        [Fact]
        public void PublicApi_AsksTheHotelAddress_AndGivesNullOrEmptyOnAFailure()
        {
            Dictionary<string, string> files = new Dictionary<string, string>
            {
                ["/api/public/users"] = "{\"uniqueId\":\"user-1\",\"name\":\"Tester\",\"motto\":\"hi\"}",
                ["/api/public/users/user-1/profile"] = "{\"user\":{\"name\":\"Tester\"},\"friends\":[{\"name\":\"Helper\"}]}",
                ["/api/public/achievements/user-1"] = "[{\"name\":\"Login\",\"level\":2},{\"name\":\"RoomEntry\",\"level\":1}]",
                ["/extradata/public/photos"] = "[{\"url\":\"//127.0.0.1/1.png\",\"previewUrl\":\"http:\\/\\/127.0.0.1\\/1s.png\"}]"
            };
            // Unknown paths, such as those for nobody, get a 404.
            using (TestListener hotel = new TestListener((request, body) => files.TryGetValue(request.Url.AbsolutePath, out string text) ? (200, text) : (404, "")))
            {
                // The constructor keeps only the scheme and host; set here, the port stays.
                Parser parser = new Parser { _hotelurl = hotel.Url };

                User user = parser.getUser("Tester");
                Assert.Equal("user-1:Tester:hi", user.UniqueId + ":" + user.Name + ":" + user.Motto);
                // The user is looked up by name in the query string.
                Assert.Equal("name=Tester", hotel.Requests[0].Request.Url.Query.TrimStart('?'));
                Assert.Equal("Helper", Assert.Single(parser.getProfile("user-1").Friends).Name);
                Assert.Equal(new[] { "Login:2", "RoomEntry:1" }, parser.getAchievements("user-1").Select(achievement => achievement.Name + ":" + achievement.Level));
                Photo photo = Assert.Single(parser.getPhotos());
                Assert.Equal(new[] { "https://127.0.0.1/1.png", "http://127.0.0.1/1s.png" }, new[] { photo.URL, photo.PreviewURL });

                // The 404s give a null profile and an empty achievements list rather than
                // exceptions.
                Assert.Null(parser.getProfile("nobody"));
                Assert.Empty(parser.getAchievements("nobody"));
            }
        }
    }
}
