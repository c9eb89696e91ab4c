/*
 * End-to-end tests that run the real window through ModuleHost. Each test builds a fresh host,
 * usually connects it with a HotelView packet, and plays packets or control changes into it. It
 * then checks what the module blocked, what it resent and what its controls show. Translated text
 * is recognised by the D(...) and G(...) wrappers the loopback server adds, so unwrapped text has
 * passed untranslated. A Parser reads the recorded bytes back into packet objects for the checks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenreTro.Packets;
using Xunit;

namespace HabboTranslate.Tests
{
    public class ModuleTests
    {
        private readonly Parser parser = new Parser();

        [Fact]
        public void Start_ShowsTitleDeepLListAndLabels()
        {
            using (ModuleHost host = new ModuleHost())
            {
                // Before any packet the title ends in Disconnected.
                Assert.Equal("QuareVan Habbo Translate [Module for translate chat.] v1.0.0.0 - Disconnected", host.Do(() => host.Form.Text));
                Assert.True(host.Find<RadioButton>("rad_deepl").Checked);
                // DeepL is picked by default, and its target list holds exactly these seven names
                // in this order.
                Assert.Equal(new[] { "German", "English", "French", "Spanish", "Italian", "Dutch", "Polish" }, host.Do(() => host.Find<ComboBox>("SQIncoming_OutputLangCb").Items.Cast<object>().Select(item => item.ToString()).ToArray()));
                Assert.Equal("Update for Module found!", host.Form.lbl_module.Text);
                Assert.Equal("http://127.0.0.1/update", host.Form.updateurl);
                Assert.Equal("Not set yet!", host.Form.lbl_currentuser.Text);
            }
        }

        [Fact]
        public void FirstPacket_ConnectsDownloadsHashesAttachesTriggersAndRequestsUserData()
        {
            using (ModuleHost host = new ModuleHost())
            {
                // The labels that the background steps set must be set on the window's thread.
                Control.CheckForIllegalCrossThreadCalls = true;
                // The finally resets the static flag even when a step throws, so later tests in
                // the process run without the check.
                try
                {
                    host.Connect();
                    host.Settle();
                    // UserData for id 11 named yo; the remaining fields only fill out the packet.
                    host.Incoming("UserData", "{i:11}{s:yo}{s:hd}{s:M}{s:motto}{s:}{b:false}{i:0}{i:0}{i:0}{b:false}{s:}{b:false}{b:false}");
                    host.Settle();
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }

                Assert.Equal("QuareVan Habbo Translate [Module for translate chat.] v1.0.0.0 - Connected to: localhost:30000", host.Do(() => host.Form.Text));
                // Index 0 is the first packet the module sent to the server after connecting.
                Assert.Equal(ModuleHost.Out("RequestUserData"), host.Sent(host.Connection.ToServer, 0, packet => packet.Header));
                Assert.True(System.IO.File.Exists(host.Form.hotelDir + "hashes.hash"));
                Assert.Equal(" Hashes are up to date  ", host.Do(() => host.Form.lbl_hashes.Text));
                Assert.Equal(new[] { Color.Green, Color.Green }, host.Do(() => new[] { host.Form.lbl_hashes.ForeColor, host.Form.lbl_currentuser.ForeColor }));
                // True means the module blocked the chat packet, which shows the triggers were
                // attached during setup.
                Assert.True(host.Incoming("RoomUserTalk", "{i:4}{s:hola}{i:0}{i:0}{i:0}{i:0}"));
            }
        }
    
        [Fact]
        public void EveryTranslatingHandler_BlocksThePacketAndSendsItRebuilt()
        {
            // The lists are taken in order, so Take(19) stops before RoomUserRemove and Take(14)
            // stops before ConfirmChangeName. The names after those are not checked here.
            string[] incoming = ModuleHost.InNames.Take(19).ToArray();
            string[] outgoing = ModuleHost.OutNames.Take(14).ToArray();
            using (ModuleHost host = new ModuleHost())
            {
                host.Connect();
                // Outgoing packets are only translated once this direction's Active box is ticked.
                host.Do(() => host.Find<CheckBox>("SQOutgoing_ActiveChk").Checked = true);
                var failures = new System.Collections.Generic.List<string>();
                foreach ((Sulakore.Protocol.HDestination destination, string[] names, System.Collections.Generic.List<byte[]> sent) in new[] { (Sulakore.Protocol.HDestination.Client, incoming, host.Connection.ToClient), (Sulakore.Protocol.HDestination.Server, outgoing, host.Connection.ToServer) })
                {
                    foreach (string name in names)
                    {
                        ushort header = destination == Sulakore.Protocol.HDestination.Client ? ModuleHost.In(name) : ModuleHost.Out(name);
                        // A 1606-byte all-zero packet. Bytes 0 to 3 are the big-endian length,
                        // with 6 and 0x42 giving 0x0642 = 1602, the bytes that follow. Bytes 4 and
                        // 5 are the header, high byte first. Every later int, count and bool reads
                        // as zero and every string as empty.
                        byte[] zeros = new byte[1606];
                        zeros[2] = 6; zeros[3] = 0x42; zeros[4] = (byte)(header >> 8); zeros[5] = (byte)header;
                        int before = sent.Count;
                        bool blocked = host.Send(destination, new FenreTro.HMessage.HMessage(zeros));
                        // A fixed wait lets a handler that resends off the window's thread finish
                        // before the list is checked.
                        System.Threading.Thread.Sleep(300);
                        byte[] rebuilt = sent.Count > before ? sent[before] : null;
                        string text = rebuilt == null ? "" : Sulakore.Protocol.HMessage.ToString(rebuilt);
                        // A handler passes only if it blocked the original and resent a packet
                        // with the same header. Failures are collected, so one run lists every
                        // handler that failed.
                        if (!blocked || rebuilt == null || new FenreTro.HMessage.HMessage(rebuilt).Header != header)
                            failures.Add(destination + " " + name + " blocked=" + blocked + " sent=" + (rebuilt != null) + " " + text);
                    }
                }
                Assert.True(failures.Count == 0, string.Join("\n", failures));
            }
        }
    
        [Fact]
        public void FailedTranslation_SendsTheOriginalOn()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Connect();
                // With the source language cleared (index -1), the incoming text is expected to
                // come back unchanged. The outgoing check likewise expects the original bytes.
                host.Do(() => host.Find<ComboBox>("SQIncoming_InputLangCb").SelectedIndex = -1);
                host.Do(() => host.Find<CheckBox>("SQOutgoing_ActiveChk").Checked = true);

                Assert.True(host.Incoming("RoomUserTalk", "{i:4}{s:hola}{i:0}{i:18}{i:0}{i:0}"));
                Assert.Equal("hola", host.Sent(host.Connection.ToClient, 0, parser.InRoomUserTalk).Message);
                Assert.True(host.Outgoing("RoomUserShout", "{s:hello}"));
                // Whole packets are compared byte for byte. Index 1 is used because index 0 is the
                // packet sent on connecting.
                Assert.Equal(new FenreTro.HMessage.HMessage("{l}{u:" + ModuleHost.Out("RoomUserShout") + "}{s:hello}", Sulakore.Protocol.HDestination.Server).ToBytes(), host.Sent(host.Connection.ToServer, 1, packet => packet.ToBytes()));
            }
        }

        [Fact]
        public void Chat_IsTranslatedBothWays_WithTheOriginalBoxAndTheChosenService()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Connect();
                // Codes are matched against each item's Value: upper case under DeepL here, lower
                // case under Google further down.
                host.Languages("SQIncoming", "ES", "EN");
                host.Do(() => host.Find<CheckBox>("SQIncoming_OriginalChk").Checked = true);

                Assert.True(host.Incoming("RoomUserTalk", "{i:4}{s:hola}{i:0}{i:18}{i:0}{i:0}"));
                // With OriginalChk ticked, the resent text is the translation followed by the
                // original in square brackets.
                Assert.Equal("D(hola) [hola]", host.Sent(host.Connection.ToClient, 0, parser.InRoomUserTalk).Message);

                host.Do(() => host.Find<RadioButton>("rad_google").Checked = true);
                host.Languages("SQOutgoing", "en", "es");
                host.Do(() => host.Find<CheckBox>("SQOutgoing_ActiveChk").Checked = true);
                host.Do(() => host.Find<CheckBox>("SQOutgoing_AutoChk").Checked = true);

                Assert.True(host.Outgoing("RoomUserShout", "{s:hello}{i:0}"));
                Assert.Equal("G(hello)", host.Sent(host.Connection.ToServer, 1, parser.OutRoomUserShout).Message);
                // With AutoChk ticked, the last Google request asks for source language auto, as
                // its sl query value shows.
                Assert.Equal("auto", host.Web.Requests.Last().Request.QueryString["sl"]);
            }
        }

        [Fact]
        public void Packets_PassUntouchedWhenADirectionOrCategoryIsOff()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Connect();

                // False means passed on unblocked. Outgoing translation starts off, so outgoing
                // chat passes. With the chat category off, incoming chat passes too, while post-it
                // text, another category, is still blocked.
                Assert.False(host.Outgoing("RoomUserTalk", "{s:hello}{i:0}{i:0}"));
                host.Do(() => host.Find<CheckBox>("SQChat_ActiveChk").Checked = false);
                Assert.False(host.Incoming("RoomUserTalk", "{i:4}{s:hola}{i:0}{i:18}{i:0}{i:0}"));
                Assert.True(host.Incoming("PostItData", "{s:1}{s:ffff hola}"));
            }
        }

        [Fact]
        public void OwnUsersText_IsResentUntranslated()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Connect();
                host.Incoming("UserData", "{i:11}{s:yo}{s:hd}{s:M}{s:motto}{s:}{b:false}{i:0}{i:0}{i:0}{b:false}{s:}{b:false}{b:false}");
                host.Settle();
                // Two units: id 11 yo at room index 4 and id 12 otro at index 5. Chat packets
                // carry the room index, not the user id.
                host.Incoming("RoomUsers", "{i:2}" + Unit(11, "yo", 4) + Unit(12, "otro", 5));
                host.Settle();

                host.Incoming("RoomUserTalk", "{i:4}{s:mio}{i:0}{i:0}{i:0}{i:0}");
                host.Incoming("RoomUserTalk", "{i:5}{s:tuyo}{i:0}{i:0}{i:0}{i:0}");

                // Waits for the third client packet, then skips the first one, leaving the two
                // chat resends. They are sorted because they can arrive in either order. The own
                // user's mio comes back untranslated, and otro's tuyo comes back translated.
                host.Sent(host.Connection.ToClient, 2, packet => packet);
                Assert.Equal(new[] { "D(tuyo)", "mio" }, host.Connection.ToClient.Skip(1).Select(data => parser.InRoomUserTalk(new FenreTro.HMessage.HMessage(data)).Message).OrderBy(message => message));
            }
        }

        private static string Unit(int id, string name, int index)
        {
            // Fields in wire order: id, name, motto, figure, room index, x 1, y 2, z as the string
            // 0.0, and direction 0. Type 1, which marks a user as in the parser tests, follows,
            // and then the user-only fields.
            return "{i:" + id + "}{s:" + name + "}{s:motto}{s:hd}{i:" + index + "}{i:1}{i:2}{s:0.0}{i:0}{i:1}{s:M}{i:0}{i:0}{s:}{s:}{i:0}{b:false}";
        }

        [Fact]
        public void Tracking_FollowsTheRoomsUsersAndTheOwnUser()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Connect();
                host.Incoming("UserData", "{i:11}{s:yo}{s:hd}{s:M}{s:motto}{s:}{b:false}{i:0}{i:0}{i:0}{b:false}{s:}{b:false}{b:false}");
                host.Incoming("RoomUsers", "{i:3}" + Unit(11, "yo", 4) + Unit(12, "otro", 5) + Unit(13, "tercero", 6));
                host.Settle();
                Assert.Equal("yo", host.Form.lbl_currentuser.Text);
                // The tracked list keeps the packet's order.
                Assert.Equal(new[] { "yo", "otro", "tercero" }, host.Form.users.Select(user => user.Name));
                Assert.Equal("        Roomdetails loaded         ", host.Form.lbl_roomdetails.Text);

                // The room index arrives as a string; removing 6 drops tercero.
                host.Incoming("RoomUserRemove", "{s:6}");
                // A name change carries the user id, the room index and the new name. Renaming id
                // 11, the own user, also updates the own-user label.
                host.Incoming("RoomUserNameChanged", "{i:12}{i:5}{s:nuevo}");
                host.Incoming("RoomUserNameChanged", "{i:11}{i:4}{s:yo2}");
                host.Settle();
                Assert.Equal(new[] { "yo2", "nuevo" }, host.Form.users.Select(user => user.Name));
                Assert.Equal("yo2", host.Form.lbl_currentuser.Text);

                // The rename confirmation passes unblocked, but the module still takes the new
                // name for the own user.
                Assert.False(host.Outgoing("ConfirmChangeName", "{s:yo3}"));
                host.Settle();
                Assert.Equal("yo3", host.Form.lbl_currentuser.Text);

                // HotelView again empties the tracked list and resets the room-details label.
                host.Incoming("HotelView", "");
                host.Settle();
                Assert.Empty(host.Form.users);
                Assert.Equal("No Roomdetails found - Reload room!", host.Form.lbl_roomdetails.Text);
            }
        }
    
        [Fact]
        public void SetOwnUser_FindsTheUserInTheRoom_OrWarns()
        {
            using (ModuleHost host = new ModuleHost())
            {
                Button button = host.Find<Button>("SQSetOwnUserBtn");
                // Before connecting, the button only raises a warning box.
                Assert.Equal(new[] { "Warning" }, host.Answer(DialogResult.OK, button.PerformClick));

                host.Connect();
                host.Incoming("RoomUsers", "{i:2}" + Unit(11, "yo", 4) + Unit(12, "otro", 5));
                host.Settle();
                // Returns a fill that types the name into every InputTextBox on the open box.
                Action<Form> type(string name) => form => { foreach (TextBox box in form.Controls.Find("InputTextBox", true)) box.Text = name; };

                // An unknown name raises the input box and then a warning, and the label stays
                // unchanged.
                Assert.Equal(new[] { "Own user", "Warning" }, host.Answer(DialogResult.OK, button.PerformClick, type("nadie")));
                Assert.Equal("Not set yet!", host.Form.lbl_currentuser.Text);
                Assert.Equal(new[] { "Own user" }, host.Answer(DialogResult.OK, button.PerformClick, type("otro")));
                Assert.Equal("otro", host.Form.lbl_currentuser.Text);
                Assert.Equal(Color.Green, host.Form.lbl_currentuser.ForeColor);
            }
        }

        [Fact]
        public void LabelClicks_RequestUserDataReloadTheRoomAndUpdateTheHashes()
        {
            using (ModuleHost host = new ModuleHost())
            {
                // Before connecting, clicking the user label raises only a warning.
                Assert.Equal(new[] { "Warning" }, host.Click(host.Form.lbl_currentuser));
                host.Connect();
                host.Settle();

                host.Click(host.Form.lbl_currentuser);
                // Index 1, since index 0 holds the RequestUserData that connecting already sent.
                Assert.Equal(ModuleHost.Out("RequestUserData"), host.Sent(host.Connection.ToServer, 1, packet => packet.Header));

                host.Click(host.Form.lbl_roomdetails);
                Assert.Equal(ModuleHost.Out("RequestRoomLoad"), host.Sent(host.Connection.ToServer, 2, packet => packet.Header));

                // While the served hashes match the saved file, clicking raises no box.
                Assert.Empty(host.Click(host.Form.lbl_hashes));
                // One extra line makes the served file differ. The test answers Yes to the update
                // box and then expects the saved file to equal the served text.
                host.Hashes += "\nIncoming\tNewMessage\th999";
                Assert.Equal(new[] { "Update hashes?" }, host.Click(host.Form.lbl_hashes, DialogResult.Yes));
                Assert.Equal(host.Hashes, System.IO.File.ReadAllText(host.Form.hotelDir + "hashes.hash"));
            }
        }

        [Fact]
        public void NoHashesFile_WarnsAndLeavesTheModuleWithoutTriggers()
        {
            using (ModuleHost host = new ModuleHost { })
            {
                // A null Hashes makes the server answer 404 for the hashes file.
                host.Hashes = null;
                host.Connection.TotalIncoming = 1;
                // HandleIncoming is called directly rather than through Send, so the counter stays
                // at the 1 set above. Header 1001 is RoomUserTalk.
                Sulakore.Communication.DataInterceptedEventArgs e = new Sulakore.Communication.DataInterceptedEventArgs(new Sulakore.Protocol.HMessage("{l}{u:1001}{i:4}{s:hola}{i:0}{i:0}{i:0}{i:0}", Sulakore.Protocol.HDestination.Client));

                Assert.Equal(new[] { "Warning" }, host.Answer(DialogResult.OK, () => host.Form.HandleIncoming(e)));
                Assert.Equal("No hashes.hash file found!", host.Form.lbl_hashes.Text);
                Assert.False(e.IsBlocked);
                host.Settle();
                // With no hashes, the module is expected to send nothing to the server, not even a
                // user-data request.
                Assert.Empty(host.Connection.ToServer);
            }
        }

        [Fact]
        public void MenusAndOptions_ShowTheWindowsAndChangeTheForm()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Connect();
                host.Incoming("RoomUsers", "{i:2}" + Unit(11, "yo", 4) + Unit(12, "otro", 5));
                host.Settle();

                // The first menu item shows the chat window, whose grid is expected to hold one
                // row per tracked user.
                host.Do(() => ((ToolStripMenuItem)host.Form.MainMenuStrip.Items[0]).PerformClick());
                Assert.True(host.Form.Cchat.Visible);
                Assert.Equal(2, host.Do(() => host.Form.Cchat.Controls.OfType<DataGridView>().Single().Rows.Count));
                // Closing the chat window is expected to hide it while keeping it alive, so it can
                // be shown again.
                host.Do(() => host.Form.Cchat.Close());
                Assert.False(host.Form.Cchat.Visible);
                Assert.False(host.Form.Cchat.IsDisposed);

                host.Do(() => ((ToolStripMenuItem)host.Form.MainMenuStrip.Items[1]).PerformClick());
                // The About window's first control holds its text.
                Assert.Contains("QuareVan Habbo Translate", host.Form.Cabout.Controls[0].Text);
                Assert.Contains("Authors: Sample Author, DrariTor", host.Form.Cabout.Controls[0].Text);

                host.Do(() => host.Find<CheckBox>("chk_stayontop").Checked = true);
                Assert.True(host.Do(() => host.Form.TopMost));

                host.Do(() => host.Find<CheckBox>("SQIncoming_AutoChk").Checked = true);
                // Auto detection disables only that direction's source-language box.
                Assert.False(host.Find<ComboBox>("SQIncoming_InputLangCb").Enabled);
                Assert.True(host.Find<ComboBox>("SQOutgoing_InputLangCb").Enabled);

                host.Do(() => host.Find<RadioButton>("rad_google").Checked = true);
                // Under Google the target list grows to 149 entries with Afrikaans selected;
                // switching back to DeepL gives seven again.
                Assert.Equal(149, host.Find<ComboBox>("SQOutgoing_OutputLangCb").Items.Count);
                Assert.Equal("Afrikaans", host.Find<ComboBox>("SQOutgoing_OutputLangCb").Text);
                host.Do(() => host.Find<RadioButton>("rad_deepl").Checked = true);
                Assert.Equal(7, host.Find<ComboBox>("SQOutgoing_OutputLangCb").Items.Count);
            }
        }
    
        [Fact]
        public void RoomData_OfType43_TranslatesItsGuildName()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Connect();

                // The type field 43 selects the block with image, 8, guild name and badge. The
                // test expects both the room name and that block's guild name translated.
                Assert.True(host.Incoming("RoomData", "{b:true}{i:77}{s:sala}{i:5}{s:owner}{i:1}{i:0}{i:25}{s:desc}{i:0}{i:0}{i:0}{i:1}{i:0}"
                    + "{i:43}{s:image}{i:8}{s:gremio}{s:badge}"
                    + "{b:true}{b:false}{b:true}{b:false}{i:1}{i:2}{b:false}{b:true}{b:false}{b:true}{b:false}{i:0}{i:1}{i:2}{i:3}{i:4}"));
                FenreTro.Packets.Objects.Incoming.RoomData room = host.Sent(host.Connection.ToClient, 0, parser.InRoomData);

                Assert.Equal("D(sala)", room.Name);
                Assert.Equal("D(gremio)", room.Type43.Guildname);
            }
        }
    }
}
