/*
 * Translates the text fields of outgoing game packets before the server receives them. Each
 * handler first copies the intercepted packet's bytes. When the global outgoing box and that
 * handler's category box are both checked, it blocks the original and starts a pool task. The task
 * reads the language boxes, the auto-detect box and the engine radios, parses the copy with
 * fenretro.PacketParser and swaps in Translate.GetTranslatedText results, after a Yes/No preview
 * if one is turned on. It then sends the rebuilt structure through fenretro.PacketFunctions. If
 * the task faults, a continuation resends the copied original bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Sulakore.Communication;
using Sulakore.Modules;

using Tangine;
using FenreTro;

using FenreTro.Controls;
using FenreTro.HMessage;
using FenreTro.Various;
using FenreTro.Packets.Objects.Outgoing;

using FenreTro.Packets.Objects.Incoming;

namespace Habbo.Translate.Forms
{
    using Translate = FenreTro.Various.Translate;

    [Author("DrariTor")]
    [Module("QuareVan Habbo Translate", "Module for translate chat.")]
    public partial class HabboTranslateMainFrm : ExtensionForm
    {
        /// <summary>
        /// Handles an outgoing shout; the translated text goes into pckt.Message and the rebuilt
        /// packet replaces the one the user sent.
        /// </summary>
        private void OutRoomUserShout(DataInterceptedEventArgs e)
        {
            // The copy is made before any check, so the pool task and the faulted continuation
            // both work from their own HMessage built from the bytes as they were when the handler
            // ran, rather than from e.Packet after this method returns.
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            // Both boxes must be checked; if either is off, nothing below runs, IsBlocked stays
            // unset and the shout goes through unchanged.
            if (this.SQChat_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                // The translation and any preview box run off the interception callback. The
                // callback only schedules the work, blocks the original and returns at once.
                Task.Run(() =>
                {
                    // The controls are read on the pool thread when the task runs, not when the
                    // packet was caught. If no item is selected, the cast yields null and Value
                    // throws, so the message goes on untranslated.
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    // With auto-detect on and Google chosen, the source language becomes "auto"
                    // and the input box's value is dropped.
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }    
                    // With auto-detect on and DeepL chosen, the source language is an empty
                    // string. If auto-detect is on but neither radio is checked, the value from
                    // the input box stays in use.
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    // DeepL is the fallback: the engine becomes "google" only when rad_google is
                    // checked. If neither radio is checked, the engine is still "deepl".
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // The parser reads the copied packet into an object whose Message can be
                    // rewritten and then rebuilt with getStructure.
                    var pckt = fenretro.PacketParser.OutRoomUserShout(packetcopy);
                    // With preview on, MessageBox.Show blocks this pool thread until the user
                    // answers, so the replacement is not sent before then.
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        // The preview asks for the translation once. A Yes then asks for it again,
                        // so a confirmed message makes two GetTranslatedText calls, and the text
                        // sent comes from the second call.
                        var res = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(engine, pckt.Message, lInput, lOutput) + Environment.NewLine + "Original message: " + pckt.Message, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        // On No, Message keeps its original text, but the packet is still rebuilt
                        // and sent below, because the original was already blocked.
                        if (res == DialogResult.Yes)
                        {
                            pckt.Message = Translate.GetTranslatedText(engine, pckt.Message, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.Message = Translate.GetTranslatedText(engine, pckt.Message, lInput, lOutput);
                    }
                    // This send happens on every path through the task that does not throw,
                    // whether the message was translated, declined or left unchanged.
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // The original is blocked here while the task is still running, and the task sends
                // a replacement. If the task throws (no language selected, a parse error), the
                // original goes on to the server as it came.
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles an outgoing whisper. The target name and the text share one field, so only the
        /// part after the first space is translated.
        /// </summary>
        private void OutRoomUserWhisper(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            // The same chat category box as shouts turns this on, so shouts and whispers are
            // translated together or not at all.
            if (this.SQChat_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // The whisper parser exposes a single UsernameMessage string, not separate
                    // recipient and text fields.
                    var pckt = fenretro.PacketParser.OutRoomUserWhisper(packetcopy);

                    // The recipient is everything before the first space. For "user1 hello there",
                    // username is "user1".
                    string username = pckt.UsernameMessage.Split(' ')[0];
                    // The text is everything after the first space; "user1 hello there" gives
                    // "hello there". With no space, IndexOf returns -1, so Substring(0) yields the
                    // whole string. The username and the message then hold the same text, and the
                    // rebuilt field becomes that text, a space and its translation.
                    string message = pckt.UsernameMessage.Substring(pckt.UsernameMessage.IndexOf(' ') + 1);
                    // As with shouts, declining the preview leaves UsernameMessage untouched, and
                    // the whisper is still rebuilt and sent.
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        var res = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(engine, message, lInput, lOutput) + Environment.NewLine + "Original message: " + message, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            // The recipient is put back unchanged in front of the translated text,
                            // joined by a single space. Any run of extra spaces after the name is
                            // passed on to the translator.
                            pckt.UsernameMessage = username + " " + Translate.GetTranslatedText(engine, message, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.UsernameMessage = username + " " + Translate.GetTranslatedText(engine, message, lInput, lOutput);
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles an outgoing friend private message, translating pckt.Message the same way as a
        /// shout.
        /// </summary>
        private void OutFriendPrivateMessage(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            // This handler is turned on by the private-messages category box, not the chat box.
            if (this.SQPrivatemessages_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // The private-message parser's Message is rewritten in place; the other fields
                    // parsed from the copy are sent back unchanged through getStructure.
                    var pckt = fenretro.PacketParser.OutFriendPrivateMessage(packetcopy);
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        var res = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(engine, pckt.Message, lInput, lOutput) + Environment.NewLine + "Original message: " + pckt.Message, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            pckt.Message = Translate.GetTranslatedText(engine, pckt.Message, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.Message = Translate.GetTranslatedText(engine, pckt.Message, lInput, lOutput);
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles a new group forum comment. The comment title and body are each translated, but
        /// one preview box covers both.
        /// </summary>
        private void OutGuildForumAddComment(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            // The groups category box turns this handler on, along with the guild name,
            // description and purchase handlers below.
            if (this.SQGroups_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    var pckt = fenretro.PacketParser.OutGuildForumAddComment(packetcopy);
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        // The preview shows both translations at once. A single Yes or No applies
                        // to title and body together; neither can be accepted on its own.
                        var res = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(engine, pckt.Comment, lInput, lOutput) + " with translated title: " + Translate.GetTranslatedText(engine, pckt.CommentTitle, lInput, lOutput) + Environment.NewLine + "Original message: " + pckt.Comment + " original title: " + pckt.CommentTitle, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            // After Yes, both fields are translated again, title first and then
                            // body, so a confirmed comment makes four GetTranslatedText calls in
                            // total.
                            pckt.CommentTitle = Translate.GetTranslatedText(engine, pckt.CommentTitle, lInput, lOutput);
                            pckt.Comment = Translate.GetTranslatedText(engine, pckt.Comment, lInput, lOutput);
                        }
                    }
                    else
                    {
                        // With preview off, title and body are each translated once. The title
                        // still comes first, so if the title's call throws, the body is never
                        // reached and the continuation resends the original.
                        pckt.CommentTitle = Translate.GetTranslatedText(engine, pckt.CommentTitle, lInput, lOutput);
                        pckt.Comment = Translate.GetTranslatedText(engine, pckt.Comment, lInput, lOutput);
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles a change to a group's name and description. Both fields are translated under one
        /// shared preview, as with forum comments.
        /// </summary>
        private void OutGuildChangeNameDesc(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (this.SQGroups_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // The parsed object exposes Name and Description. Any other fields read from
                    // the copy are written back unchanged when the packet is rebuilt.
                    var pckt = fenretro.PacketParser.OutGuildChangeNameDesc(packetcopy);
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        var res = MessageBox.Show("Send translated name: " + Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput)+ " with translated description: "+ Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput) + Environment.NewLine + "Original name: " + pckt.Name+ " original description: "+ pckt.Description, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            // Name is translated before Description; if either call throws, the
                            // whole packet falls back to the original bytes, not a half-translated
                            // one.
                            pckt.Name = Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput);
                            pckt.Description = Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.Name = Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput);
                        pckt.Description = Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput);
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles buying a new group; the requested group name and description are translated
        /// before the purchase reaches the server.
        /// </summary>
        private void OutRequestGuildBuy(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (this.SQGroups_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // This parser's fields are Guildname and Guilddescription, not the Name and
                    // Description used by the other group handler.
                    var pckt = fenretro.PacketParser.OutRequestGuildBuy(packetcopy);
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        // One preview covers both fields. On No, the purchase is still rebuilt and
                        // sent with the name and description as typed.
                        var res = MessageBox.Show("Send translated name: " + Translate.GetTranslatedText(engine, pckt.Guildname, lInput, lOutput) + " with translated description: " + Translate.GetTranslatedText(engine, pckt.Guilddescription, lInput, lOutput) + Environment.NewLine + "Original name: " + pckt.Guildname + " original description: " + pckt.Guilddescription, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            pckt.Guildname = Translate.GetTranslatedText(engine, pckt.Guildname, lInput, lOutput);
                            pckt.Guilddescription = Translate.GetTranslatedText(engine, pckt.Guilddescription, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.Guildname = Translate.GetTranslatedText(engine, pckt.Guildname, lInput, lOutput);
                        pckt.Guilddescription = Translate.GetTranslatedText(engine, pckt.Guilddescription, lInput, lOutput);
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles saving the user's motto; the single Motto field is translated, with an optional
        /// preview like the chat handlers.
        /// </summary>
        private void OutSaveMotto(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            // The motto category box turns this handler on, independently of the chat and group
            // boxes.
            if (this.SQMotto_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // Only Motto is changed; the rebuilt packet otherwise carries the parsed
                    // fields as they came.
                    var pckt = fenretro.PacketParser.OutSaveMotto(packetcopy);
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        var res = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(engine, pckt.Motto, lInput, lOutput) + Environment.NewLine + "Original message: " + pckt.Motto, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            pckt.Motto = Translate.GetTranslatedText(engine, pckt.Motto, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.Motto = Translate.GetTranslatedText(engine, pckt.Motto, lInput, lOutput);
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles creating a room. The room name and description go through one shared preview and
        /// are translated together.
        /// </summary>
        private void OutRequestCreateRoom(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            // The rooms category box turns this on, along with the room settings and room
            // promotion handlers.
            if (this.SQRooms_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // The parsed object for room creation exposes Name and Description like the
                    // room settings and promotion packets, so the three handlers run the same
                    // translation steps.
                    var pckt = fenretro.PacketParser.OutRequestCreateRoom(packetcopy);
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        var res = MessageBox.Show("Send translated name: " + Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput) + " with translated description: " + Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput) + Environment.NewLine + "Original name: " + pckt.Name + " original description: " + pckt.Description, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            pckt.Name = Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput);
                            pckt.Description = Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.Name = Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput);
                        pckt.Description = Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput);
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles saving room settings. Name and description are translated as for room creation,
        /// then each room tag is translated on its own.
        /// </summary>
        private void OutRoomSettingsSave(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (this.SQRooms_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // The settings parser also exposes a Tags collection. The loop below rewrites
                    // it before the packet is rebuilt.
                    var pckt = fenretro.PacketParser.OutRoomSettingsSave(packetcopy);
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        // This first preview covers only name and description; tags get their own
                        // boxes afterwards.
                        var res = MessageBox.Show("Send translated name: " + Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput) + " with translated description: " + Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput) + Environment.NewLine + "Original name: " + pckt.Name + " original description: " + pckt.Description, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            pckt.Name = Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput);
                            pckt.Description = Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.Name = Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput);
                        pckt.Description = Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput);
                    }
                    // With preview on, the user faces one box for name and description plus one
                    // per tag. A room with three tags can show four boxes, one after another,
                    // before anything is sent.
                    foreach (var tag in pckt.Tags)
                    {
                        // Each tag's Yes or No stands alone, so some tags can be translated while
                        // others keep their original text.
                        if (this.SQOutgoing_OriginalChk.Checked)
                        {
                            var res = MessageBox.Show("Send translated tag: " + Translate.GetTranslatedText(engine, tag.Tag, lInput, lOutput) + Environment.NewLine + "Original tag: " + tag.Tag, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                            if (res == DialogResult.Yes)
                            {
                                // Assigning to a property of the foreach variable compiles only
                                // for a reference type. The new text therefore lands on the
                                // objects held in pckt.Tags, which getStructure later serialises.
                                tag.Tag = Translate.GetTranslatedText(engine, tag.Tag, lInput, lOutput);
                            }
                        }
                        else
                        {
                            // With preview off, every tag is translated in order. One failing call
                            // stops the loop, and the original packet is resent through the
                            // continuation.
                            tag.Tag = Translate.GetTranslatedText(engine, tag.Tag, lInput, lOutput);
                        }
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles buying a room promotion; the promotion's name and description are translated
        /// under one shared preview.
        /// </summary>
        private void OutBuyRoomPromotion(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (this.SQRooms_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // The promotion parser exposes Name and Description, so the preview and
                    // assignments match the room creation handler.
                    var pckt = fenretro.PacketParser.OutBuyRoomPromotion(packetcopy);
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        var res = MessageBox.Show("Send translated name: " + Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput) + " with translated description: " + Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput) + Environment.NewLine + "Original name: " + pckt.Name + " original description: " + pckt.Description, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            pckt.Name = Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput);
                            pckt.Description = Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.Name = Translate.GetTranslatedText(engine, pckt.Name, lInput, lOutput);
                        pckt.Description = Translate.GetTranslatedText(engine, pckt.Description, lInput, lOutput);
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles buying a catalog item as a gift; only the gift's message text is translated.
        /// </summary>
        private void OutCatalogBuyItemAsGift(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            // The gifts category box turns this on, independently of chat, so gift notes can be
            // translated while chat is left alone.
            if (this.SQGifts_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // Only the Message field is rewritten; the purchase details parsed from the
                    // copy are sent back as they came.
                    var pckt = fenretro.PacketParser.OutCatalogBuyItemAsGift(packetcopy);
                    if (this.SQOutgoing_OriginalChk.Checked)
                    {
                        var res = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(engine, pckt.Message, lInput, lOutput) + Environment.NewLine + "Original message: " + pckt.Message, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                        if (res == DialogResult.Yes)
                        {
                            pckt.Message = Translate.GetTranslatedText(engine, pckt.Message, lInput, lOutput);
                        }
                    }
                    else
                    {
                        pckt.Message = Translate.GetTranslatedText(engine, pckt.Message, lInput, lOutput);
                    }
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Handles saving bot settings. Text is translated only for one settings type, whose value
        /// holds several lines.
        /// </summary>
        private void OutBotSaveSettings(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (this.SQBots_ActiveChk.Checked && this.SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string lInput = (this.SQOutgoing_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    string lOutput = (this.SQOutgoing_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                    {
                        lInput = "auto";
                    }
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                    {
                        lInput = "";
                    }
                    string engine = "deepl";
                    if (rad_google.Checked)
                    {
                        engine = "google";
                    }
                    // Every settings packet is parsed and resent, but only SettingsID 2 has its
                    // text changed. Any other ID is rebuilt from the parsed copy with Settings
                    // untouched.
                    var pckt = fenretro.PacketParser.OutBotSaveSettings(packetcopy);
                    // For SettingsID 2, Settings is treated as lines joined by carriage returns.
                    // The steps below translate each line's text and keep the number and order of
                    // lines.
                    if (pckt.SettingsID == 2)
                    {
                        // Splitting on '\r' keeps every segment, including empty ones. "a\rb\r"
                        // gives three lines: "a", "b" and "".
                        List<string> lines = pckt.Settings.Split('\r').ToList();
                        List<string> linesEdited = new List<string>();
                        foreach (string line in lines)
                        {
                            // A line with no semicolon is translated as a whole, even an empty
                            // one, so the trailing empty segment from a final '\r' is also passed
                            // to GetTranslatedText.
                            if (!line.Contains(";"))
                            {
                                if (this.SQOutgoing_OriginalChk.Checked)
                                {
                                    var res = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(engine, line, lInput, lOutput) + Environment.NewLine + "Original message: " + line, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                                    if (res == DialogResult.Yes)
                                    {
                                        // Yes adds the translated line. No keeps the line as it
                                        // was. Either way exactly one entry is added per input
                                        // line.
                                        linesEdited.Add(Translate.GetTranslatedText(engine, line, lInput, lOutput));
                                    }
                                    else
                                    {
                                        // Keeping the declined line preserves the position of
                                        // every later line when the list is joined again.
                                        linesEdited.Add(line);
                                    }
                                }
                                else
                                {
                                    // With preview off, each plain line is translated without
                                    // asking.
                                    linesEdited.Add(Translate.GetTranslatedText(engine, line, lInput, lOutput));
                                }
                            }
                            else
                            {
                                // newLine starts as the untouched line, so it is added unchanged
                                // when the first field is empty.
                                string newLine = line;
                                // For a line with semicolons, only the first field is text to
                                // translate. "hello;1;x" splits into "hello", "1" and "x", and
                                // only "hello" is passed on.
                                string[] lineSplit = line.Split(';');
                                // A line starting with a semicolon, such as ";1;x", has an empty
                                // first field. It is added as it stands, with no preview and no
                                // translation call.
                                if (lineSplit[0] != string.Empty)
                                {
                                    if (this.SQOutgoing_OriginalChk.Checked)
                                    {
                                        // The preview shows only the first field, not the whole
                                        // line, so the user judges just the text that will change.
                                        var res = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(engine, lineSplit[0], lInput, lOutput) + Environment.NewLine + "Original message: " + lineSplit[0], "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                                        if (res == DialogResult.Yes)
                                        {
                                            lineSplit[0] = Translate.GetTranslatedText(engine, lineSplit[0], lInput, lOutput);
                                        }
                                    }
                                    else
                                    {
                                        lineSplit[0] = Translate.GetTranslatedText(engine, lineSplit[0], lInput, lOutput);
                                    }
                                    // Rejoining with ";" restores the other fields. "hello;1;x"
                                    // becomes the translated first field followed by ";1;x".
                                    newLine = string.Join(";", lineSplit);
                                }
                                linesEdited.Add(newLine);
                            }
                        }
                        // The lines are joined back with '\r', giving as many lines as the split
                        // produced, in the same order.
                        pckt.Settings = string.Join("\r", linesEdited);
                    }
                    // A faulted task here, whether from parsing, a translation call or a preview,
                    // leaves Settings unsent. The continuation then sends the original bytes
                    // instead.
                    fenretro.PacketFunctions.SendToServerAsync(pckt.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

    }
}
