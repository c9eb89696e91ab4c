/*
 * Intercepts incoming packets that carry text (whispers, user data and room user lists, sticky
 * notes, friend messages, group forum and group info packets, floor items) and rewrites their text
 * fields through Translate.GetTranslatedText before they reach the client. Each handler first
 * builds its own HMessage from the packet bytes. When its feature checkbox and the master incoming
 * checkbox are both checked, it blocks the original. A worker task then reads the language and
 * service choices from the form, parses the copy with the fenretro parser, translates the chosen
 * fields, and sends the rebuilt structure, falling back to the unmodified copy if the task faults.
 * InRoomUsers also refreshes the shared users list and ownhabbo on the UI thread, and several
 * handlers compare against ownhabbo's RoomID or ID to leave own text untranslated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Sulakore.Communication;
using Sulakore.Habbo;
using Sulakore.Modules;

using Tangine;

using FenreTro;
using FenreTro.Various;
using FenreTro.HMessage;
using FenreTro.Controls;
using FenreTro.Objects;
using FenreTro.Packets.Objects.Incoming;
using FenreTro.Packets;

namespace Habbo.Translate.Forms
{
    using Translate = FenreTro.Various.Translate;

    [Author("Sample Author")]
    [Module("QuareVan Habbo Translate", "Module for translate chat.")]
    public partial class HabboTranslateMainFrm : ExtensionForm
    {
        #region QuareVanRoom
        /// <summary>
        /// Translates the whisper text of other room users. Own whispers are still parsed and
        /// re-sent, only unchanged, because the original is blocked either way once the options are
        /// on.
        /// </summary>
        private void InRoomUserWhisper(DataInterceptedEventArgs e)
        {
            // The worker task and the fault fallback both work from this object built from the
            // packet's bytes rather than from e.Packet, since they run after the handler has
            // returned.
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            // Both the whisper option and the master incoming switch must be checked; otherwise
            // nothing is blocked and the original passes through untouched.
            if (SQChat_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                // The service call runs here so the handler does not wait for it. The original is
                // already blocked, so if anything in this task throws, the original whisper is sent
                // on as it came.
                Task.Run(() =>
                {
                    // If no input language item is selected, the as-cast yields null and this
                    // dereference throws, which faults the task, so the untranslated whisper is
                    // what the client gets.
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    // Auto detection sets a different source value per service: "auto" when the
                    // Google radio is checked, and an empty string for DeepL just below. If
                    // neither radio is checked, the selected combobox value stays.
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";


                    // DeepL is the default key and only a checked Google radio switches it, so
                    // with neither radio checked the DeepL key is passed.
                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    // Parses the copy, not e.Packet, so the result is independent of what the
                    // interceptor does with the original after blocking it.
                    RoomUserWhisper msgget = fenretro.PacketParser.InRoomUserWhisper(packetcopy);

                    // Own whispers are recognised by room index, the value InRoomUsers stores in
                    // ownhabbo.RoomID from the entity's Index; the empty branch leaves them as
                    // they are, but they still fall through to the send below.
                    if (msgget.UserRoomID == ownhabbo.RoomID)
                    {
                    }
                    else
                    {
                        string outputoriginal = "";
                        // With the show-original option, the source text is appended in brackets,
                        // e.g. "hola" becomes "hello [hola]" when the service returns "hello".
                        if(SQIncoming_OriginalChk.Checked)
                        {
                            outputoriginal = " [" + msgget.Message + "]";
                        }
                        msgget.Message = Translate.GetTranslatedText(translator, msgget.Message, InputLang, OutputLang) + outputoriginal;
                    }

                    // Rebuilds the packet from the edited object and sends it to the client in
                    // place of the blocked original.
                    fenretro.PacketFunctions.SendToClientAsync(msgget.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // Set synchronously before the handler returns, so the original is dropped at once
                // even though the replacement arrives later from the task.
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Same flow as the whisper handler, but it rewrites the Motto field and is gated by the
        /// motto option; the entry at ownhabbo's room index keeps its motto.
        /// </summary>
        private void InRoomUserData(DataInterceptedEventArgs e)
        {
            // Built before the option check, so the fallback continuation below has its own bytes
            // to resend.
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQMotto_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                // As with whispers, any exception in this task makes the continuation send the
                // unmodified copy instead.
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    // The parsed object is edited in place and serialised again at the end, so
                    // fields not touched here keep their parsed values.
                    RoomUserData msgget = fenretro.PacketParser.InRoomUserData(packetcopy);

                    // Room index comparison, as in the whisper handler; a stale ownhabbo from an
                    // earlier room would make this match a different entry.
                    if (msgget.UserRoomID == ownhabbo.RoomID)
                    {
                    }
                    else
                    {
                        string outputoriginal = "";
                        if (SQIncoming_OriginalChk.Checked)
                        {
                                // Brackets the motto before it is replaced, e.g. motto "hallo"
                                // becomes "hello [hallo]".
                                outputoriginal = " [" + msgget.Motto + "]";
                        }
                        // One service call per packet, since this packet holds a single motto.
                        msgget.Motto = Translate.GetTranslatedText(translator, msgget.Motto, InputLang, OutputLang) + outputoriginal;
                    }

                    // Sent whether or not the motto changed, because the original has already been
                    // blocked.
                    fenretro.PacketFunctions.SendToClientAsync(msgget.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // Blocking only happens inside the option check, so with the option off the client
                // gets the server's packet directly.
                e.IsBlocked = true;
            }
        }
        #endregion

        #region Room/User
        /// <summary>
        /// Handles the room user list with two independent tasks: the first records every entity
        /// into users and ownhabbo on the UI thread, the second runs only when motto translation is
        /// active and sends a rebuilt packet with translated mottos and guild names.
        /// </summary>
        private void InRoomUsers(DataInterceptedEventArgs e)
        {
            // Two copies are needed because HEntity.Parse reads Sulakore's message type while the
            // fenretro parser reads its own HMessage type.
            Sulakore.Protocol.HMessage packetcopy = new Sulakore.Protocol.HMessage(e.Packet.ToBytes());
            HMessage packetcopy2 = new HMessage(e.Packet.ToBytes());

            // This task is not gated by any checkbox, so the users list and ownhabbo are refreshed
            // whether or not translation is on.
            Task.Run(() =>
            {
                // Each parsed entity gets its own delegate; users, bots and pets all come through
                // here, since they are not filtered.
                foreach (HEntity user in HEntity.Parse(packetcopy))
                {
                    // The delegate writes the users list, ownhabbo and a label, so it is handed to
                    // the UI thread through Invoke instead of running on the worker.
                    MethodInvoker del = () =>
                    {
                        //FIX: Wenn der eigene Habbo in einem anderen Raum gewesen ist
                        if(user.Name == ownhabbo.Name && user.Gender != HGender.U)
                        {
                            // Replaces ownhabbo with a fresh record when the entity's name equals
                            // the stored name and its gender is not U; this is where RoomID is
                            // taken from the entity's Index for the self checks in the other
                            // handlers.
                            ownhabbo = new FenreTro.Objects.User()
                            {
                                ID = user.Id,
                                RoomID = user.Index,
                                Name = user.Name,
                                Motto = user.Motto,
                                Figure = user.FigureId,
                                CurPosX = user.Tile == null ? 0 : user.Tile.X,
                                CurPosY = user.Tile == null ? 0 : user.Tile.Y,
                                CurPosZ = user.Tile == null ? "" : user.Tile.Z.ToString(),
                                Gender = user.Gender.ToString(),
                                FavoriteGuild = user.FavoriteGroup,
                                Action = user.LastUpdate == null ? "" : user.LastUpdate.Action.ToString(),
                                Badges = "",
                                BodyDir = user.LastUpdate == null ? "" : user.LastUpdate.BodyFacing.ToString(),
                                HeadDir = user.LastUpdate == null ? "" : user.LastUpdate.HeadFacing.ToString(),
                                Controller = user.LastUpdate == null ? "" : user.LastUpdate.IsController.ToString(),
                                Item = "",
                                Sign = user.LastUpdate == null ? "" : user.LastUpdate.Sign.ToString(),
                                Stance = user.LastUpdate == null ? "" : user.LastUpdate.Stance.ToString(),
                                ToPosX = user.LastUpdate == null || user.LastUpdate.MovingTo == null ? 0 : user.LastUpdate.MovingTo.X,
                                ToPosY = user.LastUpdate == null || user.LastUpdate.MovingTo == null ? 0 : user.LastUpdate.MovingTo.Y,
                                ToPosZ = user.LastUpdate == null || user.LastUpdate.MovingTo == null ? "" : user.LastUpdate.MovingTo.Z.ToString(),
                                Typing = ""
                            };
                        }

                        // Every parsed entity, the own one included, is appended. A missing Tile
                        // gives 0 for X and Y and an empty Z, and a missing LastUpdate or MovingTo
                        // gives empty strings and zeros for status and target fields; Z values are
                        // stored as text.
                        users.Add(new FenreTro.Objects.User()
                        {
                            ID = user.Id,
                            RoomID = user.Index,
                            Name = user.Name,
                            Motto = user.Motto,
                            Figure = user.FigureId,
                            CurPosX = user.Tile == null ? 0 : user.Tile.X,
                            CurPosY = user.Tile == null ? 0 : user.Tile.Y,
                            CurPosZ = user.Tile == null ? "" : user.Tile.Z.ToString(),
                            Gender = user.Gender.ToString(),
                            FavoriteGuild = user.FavoriteGroup,
                            Action = user.LastUpdate == null ? "" : user.LastUpdate.Action.ToString(),
                            Badges = "",
                            BodyDir = user.LastUpdate == null ? "" : user.LastUpdate.BodyFacing.ToString(),
                            HeadDir = user.LastUpdate == null ? "" : user.LastUpdate.HeadFacing.ToString(),
                            Controller = user.LastUpdate == null ? "" : user.LastUpdate.IsController.ToString(),
                            Item = "",
                            Sign = user.LastUpdate == null ? "" : user.LastUpdate.Sign.ToString(),
                            Stance = user.LastUpdate == null ? "" : user.LastUpdate.Stance.ToString(),
                            ToPosX = user.LastUpdate == null || user.LastUpdate.MovingTo == null ? 0 : user.LastUpdate.MovingTo.X,
                            ToPosY = user.LastUpdate == null || user.LastUpdate.MovingTo == null ? 0 : user.LastUpdate.MovingTo.Y,
                            ToPosZ = user.LastUpdate == null || user.LastUpdate.MovingTo == null ? "" : user.LastUpdate.MovingTo.Z.ToString(),
                            Typing = ""
                        });

                        // Evaluated inside each entity's delegate right after the Add, so the
                        // label is set once per entity.
                        if (users.Count > 0)
                        {
                            lbl_roomdetails.Text = "        Roomdetails loaded         ";
                            lbl_roomdetails.ForeColor = System.Drawing.Color.Green;
                        }
                        else
                        {
                            lbl_roomdetails.Text = "No Roomdetails found - Reload room!";
                            lbl_roomdetails.ForeColor = System.Drawing.Color.Red;
                        }

                    };
                    // Invoke blocks the worker until the UI thread has run the delegate, so
                    // entities are added one at a time in packet order.
                    Invoke(del);
                }
            });


            // The translation half is gated separately from the list refresh above, and only this
            // half blocks the original packet.
            if (SQMotto_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    // Language and service choices are read once per packet and reused for every
                    // user, bot and pet in it.
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    // Parsed from the second copy, independent of the HEntity pass running in the
                    // other task.
                    RoomUsers roomusers = fenretro.PacketParser.InRoomUsers(packetcopy2);

                    // Every user not at ownhabbo's room index costs two sequential service calls,
                    // motto and guild name; a room with 5 other users, 2 bots and 1 pet takes 5×2
                    // + 2 + 1 = 13 calls before the packet is sent.
                    foreach (RoomUsers_User user in roomusers.Users)
                    {
                        // Skips the own entry by room index, so its motto and guild name go out
                        // unchanged in the rebuilt packet.
                        if (user.UserRoomID == ownhabbo.RoomID)
                        {
                            continue;
                        }
                        else
                        {
                            string outputoriginal = "";
                            if (SQIncoming_OriginalChk.Checked)
                            {
                                outputoriginal = " [" + user.Motto + "]";
                            }

                            // Replaces the motto in the list entry itself, which the final
                            // getStructure call serialises.
                            user.Motto = Translate.GetTranslatedText(translator, user.Motto, InputLang, OutputLang) + outputoriginal;

                            // Reset so the motto's bracketed original is not appended to the guild
                            // name as well.
                            outputoriginal = "";
                            if (SQIncoming_OriginalChk.Checked)
                            {
                                outputoriginal = " [" + user.Guildname + "]";
                            }

                            // The guild name is translated even when empty or unset, as no check
                            // precedes the call.
                            user.Guildname = Translate.GetTranslatedText(translator, user.Guildname, InputLang, OutputLang) + outputoriginal;
                        }
                    }

                    // Bots only have their motto translated, and are skipped by the same room
                    // index comparison as users.
                    foreach (RoomUsers_Bot bot in roomusers.Bots)
                    {
                        if (bot.UserRoomID == ownhabbo.RoomID)
                        {
                            continue;
                        }
                        else
                        {
                            string outputoriginal = "";
                            if (SQIncoming_OriginalChk.Checked)
                            {
                                outputoriginal = " [" + bot.Motto + "]";
                            }

                            bot.Motto = Translate.GetTranslatedText(translator, bot.Motto, InputLang, OutputLang) + outputoriginal;

                        }
                    }

                    // Pets likewise get only their motto translated.
                    foreach (RoomUsers_Pet pet in roomusers.Pets)
                    {
                        if (pet.UserRoomID == ownhabbo.RoomID)
                        {
                            continue;
                        }
                        else
                        {
                            string outputoriginal = "";
                            if (SQIncoming_OriginalChk.Checked)
                            {
                                outputoriginal = " [" + pet.Motto + "]";
                            }

                            pet.Motto = Translate.GetTranslatedText(translator, pet.Motto, InputLang, OutputLang) + outputoriginal;

                        }
                    }

                    // One rebuilt packet carries all users, bots and pets, so the client sees
                    // nothing until every call above has returned.
                    fenretro.PacketFunctions.SendToClientAsync(roomusers.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy2.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);

                // Blocked right away; on any exception the continuation resends packetcopy2, the
                // fenretro copy, unmodified.
                e.IsBlocked = true;
            }
        }
        #endregion

        #region I-Post Its
        /// <summary>
        /// Translates sticky note text line by line while keeping the part before the first space
        /// as it came.
        /// </summary>
        private void InPostItData(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQPostits_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    // ColorMessage holds a prefix and the note body separated by the first space.
                    PostItData packetgrab = fenretro.PacketParser.InPostItData(packetcopy);

                    //Color
                    string noteText = packetgrab.ColorMessage.Substring(packetgrab.ColorMessage.IndexOf(' ') + 1);
                    // The text after the first space is the body; splitting on Environment.NewLine
                    // gives one entry per line, e.g. "p Hi\r\nBye" on Windows yields body
                    // "Hi\r\nBye" and lines "Hi" and "Bye". Lines separated by other line breaks
                    // stay one entry.
                    List<string> lines = noteText.Split(new[] { Environment.NewLine }, StringSplitOptions.None).ToList();

                    List<string> translatedLines = new List<string>();

                    // Each line, empty ones included since StringSplitOptions.None keeps them,
                    // gets its own service call and its own bracketed original.
                    foreach (string sub in lines)
                    {
                        string text = sub;
                        string outputoriginal = "";
                        if (SQIncoming_OriginalChk.Checked)
                        {
                            outputoriginal = " [" + text + "]";
                        }
                        text = Translate.GetTranslatedText(translator, text, InputLang, OutputLang) + outputoriginal;
                        translatedLines.Add(text);
                    }

                    // Rejoined with the same separator, so the note keeps its line layout.
                    noteText = string.Join(Environment.NewLine, translatedLines);
                    // Puts back the text before the first space, so only the body changes;
                    // continuing the example with "Hallo" and "Tschüss", the result is "p
                    // Hallo\r\nTschüss".
                    packetgrab.ColorMessage = packetgrab.ColorMessage.Split(' ')[0] + " " + noteText;

                    // Sends the rebuilt note; without the show-original option each line holds
                    // only its translation.
                    fenretro.PacketFunctions.SendToClientAsync(packetgrab.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }
        #endregion

        #region Friend
        /// <summary>
        /// Translates incoming friend chat messages; unlike the room handlers, the self check here
        /// compares user ids with ownhabbo.ID.
        /// </summary>
        private void InFriendPrivateMessage(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQPrivatemessages_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    FriendPrivateMessage msgget = fenretro.PacketParser.InFriendPrivateMessage(packetcopy);

                    // A message whose sender id equals the own id is re-sent unchanged.
                    if (msgget.UserID == ownhabbo.ID)
                    {
                    }
                    else
                    {
                        string outputoriginal = "";
                        if (SQIncoming_OriginalChk.Checked)
                        {
                            outputoriginal = " [" + msgget.Message + "]";
                        }

                        // One service call per private message.
                        msgget.Message = Translate.GetTranslatedText(translator, msgget.Message, InputLang, OutputLang) + outputoriginal;
                    }

                    fenretro.PacketFunctions.SendToClientAsync(msgget.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);

                // Blocking depends on the private message option together with the master switch.
                e.IsBlocked = true;
            }
        }
        #endregion

        #region Groups
        /// <summary>
        /// Translates forum comment bodies except those whose author id equals ownhabbo.ID.
        /// </summary>
        private void InGuildForumComments(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQGroups_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    GuildForumComments packetgrab = fenretro.PacketParser.InGuildForumComments(packetcopy);

                    // One service call per foreign comment, so a page of 10 comments with 2 own
                    // ones makes 8 calls.
                    foreach (GuildForumComments_Comment comment in packetgrab.Comments)
                    {
                        if (comment.UserID == ownhabbo.ID)
                        {
                            continue;
                        }
                        else
                        {
                            string outputoriginal = "";
                            if (SQIncoming_OriginalChk.Checked)
                            {
                                outputoriginal = " [" + comment.Message + "]";
                            }
                            comment.Message = Translate.GetTranslatedText(translator, comment.Message, InputLang, OutputLang) + outputoriginal;
                        }
                    }

                    // The rebuilt list keeps the comments in their parsed order, own ones
                    // included.
                    fenretro.PacketFunctions.SendToClientAsync(packetgrab.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Translates a forum's guild name and description; there is no self check, so every
        /// forum's header is translated.
        /// </summary>
        private void InGuildForumData(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQGroups_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    GuildForumData packetgrab = fenretro.PacketParser.InGuildForumData(packetcopy);
                    string outputoriginal = "";
                    if (SQIncoming_OriginalChk.Checked)
                    {
                        outputoriginal = " [" + packetgrab.Guildname + "]";
                    }
                    packetgrab.Guildname = Translate.GetTranslatedText(translator, packetgrab.Guildname, InputLang, OutputLang) + outputoriginal;
                    // Reset so the name's bracketed original does not end up after the
                    // description.
                    outputoriginal = "";
                    if (SQIncoming_OriginalChk.Checked)
                    {
                        outputoriginal = " [" + packetgrab.Guilddescription + "]";
                    }
                    // Two sequential calls per packet, name then description.
                    packetgrab.Guilddescription = Translate.GetTranslatedText(translator, packetgrab.Guilddescription, InputLang, OutputLang) + outputoriginal;

                    fenretro.PacketFunctions.SendToClientAsync(packetgrab.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Translates thread titles, skipping threads whose author id equals ownhabbo.ID.
        /// </summary>
        private void InGuildForumThreads(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQGroups_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    GuildForumThreads packetgrab = fenretro.PacketParser.InGuildForumThreads(packetcopy);

                    foreach (GuildForumThreads_Thread thread in packetgrab.Threads)
                    {
                        if (thread.UserID == ownhabbo.ID)
                        {
                            continue;
                        }
                        else
                        {
                            string outputoriginal = "";
                            if (SQIncoming_OriginalChk.Checked)
                            {
                                outputoriginal = " [" + thread.Title + "]";
                            }
                            // Only the title changes; other thread fields are sent back as parsed.
                            thread.Title = Translate.GetTranslatedText(translator, thread.Title, InputLang, OutputLang) + outputoriginal;
                        }
                    }

                    fenretro.PacketFunctions.SendToClientAsync(packetgrab.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Translates the guild name of every forum in the list, with no self check.
        /// </summary>
        private void InGuildForumList(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQGroups_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    GuildForumList packetgrab = fenretro.PacketParser.InGuildForumList(packetcopy);

                    // The number of service calls equals the number of forums, e.g. 3 forums means
                    // 3 calls before the list is sent.
                    foreach(GuildForumList_Forum forum in packetgrab.Forums)
                    {
                        string outputoriginal = "";
                        if (SQIncoming_OriginalChk.Checked)
                        {
                            outputoriginal = " [" + forum.Guildname + "]";
                        }
                        forum.Guildname = Translate.GetTranslatedText(translator, forum.Guildname, InputLang, OutputLang) + outputoriginal;
                    }

                    fenretro.PacketFunctions.SendToClientAsync(packetgrab.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Translates a group's name, description and room name with three sequential calls,
        /// resetting the bracket text before each field.
        /// </summary>
        private void InGuildOpen(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQGroups_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    GuildOpen packetgrab = fenretro.PacketParser.InGuildOpen(packetcopy);

                    string outputoriginal = "";
                    if (SQIncoming_OriginalChk.Checked)
                    {
                        outputoriginal = " [" + packetgrab.Name + "]";
                    }
                    packetgrab.Name = Translate.GetTranslatedText(translator, packetgrab.Name, InputLang, OutputLang) + outputoriginal;

                    outputoriginal = "";
                    if (SQIncoming_OriginalChk.Checked)
                    {
                        outputoriginal = " [" + packetgrab.Description + "]";
                    }
                    packetgrab.Description = Translate.GetTranslatedText(translator, packetgrab.Description, InputLang, OutputLang) + outputoriginal;

                    // Reset again so the description's bracket text is not carried onto the room
                    // name.
                    outputoriginal = "";
                    if (SQIncoming_OriginalChk.Checked)
                    {
                        outputoriginal = " [" + packetgrab.Roomname + "]";
                    }
                    packetgrab.Roomname = Translate.GetTranslatedText(translator, packetgrab.Roomname, InputLang, OutputLang) + outputoriginal;

                    // All three fields are in place before the single send.
                    fenretro.PacketFunctions.SendToClientAsync(packetgrab.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }

        /// <summary>
        /// Translates a group's name, description and the room name of each headquarters entry;
        /// with 2 entries that is 4 service calls.
        /// </summary>
        private void InGuildManage(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQGroups_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";

                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    GuildManage packetgrab = fenretro.PacketParser.InGuildManage(packetcopy);

                    string outputoriginal = "";
                    if (SQIncoming_OriginalChk.Checked)
                    {
                        outputoriginal = " [" + packetgrab.Name + "]";
                    }
                    packetgrab.Name = Translate.GetTranslatedText(translator, packetgrab.Name, InputLang, OutputLang) + outputoriginal;

                    // Reset before the description so only its own original is bracketed.
                    outputoriginal = "";
                    if (SQIncoming_OriginalChk.Checked)
                    {
                        outputoriginal = " [" + packetgrab.Description + "]";
                    }
                    packetgrab.Description = Translate.GetTranslatedText(translator, packetgrab.Description, InputLang, OutputLang) + outputoriginal;

                    foreach (GuildManage_Headerquarter hq in packetgrab.Headquarters)
                    {
                        // Reset at the start of every iteration, since the variable is shared with
                        // the fields above and earlier entries.
                        outputoriginal = "";
                        if (SQIncoming_OriginalChk.Checked)
                        {
                            outputoriginal = " [" + hq.Roomname + "]";
                        }
                        hq.Roomname = Translate.GetTranslatedText(translator, hq.Roomname, InputLang, OutputLang) + outputoriginal;
                    }

                    // Sent after all headquarters entries are done.
                    fenretro.PacketFunctions.SendToClientAsync(packetgrab.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }
        #endregion

        #region Sendetasche
        /// <summary>
        /// Gated by the gift option; while it is on, every intercepted floor item packet is blocked
        /// and re-sent, but only subtype 1 items get text translated.
        /// </summary>
        private void InAddFloorItem(DataInterceptedEventArgs e)
        {
            HMessage packetcopy = new HMessage(e.Packet.ToBytes());
            if (SQGifts_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string InputLang = (SQIncoming_InputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked) InputLang = "auto";
                    string OutputLang = (SQIncoming_OutputLangCb.SelectedItem as ComboboxItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked) InputLang = "";
                    string translator = "deepl";
                    if (rad_google.Checked) translator = "google";

                    // Parsed in full so the packet can be serialised again even when nothing in it
                    // changes.
                    AddFloorItem packetgrab = fenretro.PacketParser.InAddFloorItem(packetcopy);

                    // Other subtypes skip the loop and are re-sent exactly as parsed.
                    if(packetgrab.Subtype == 1)
                    {
                        foreach(AddFloorItem_Subtype1_Param param in packetgrab.Subtype1.Params)
                        {
                            // Only parameters named exactly "MESSAGE" are translated; the
                            // comparison is case-sensitive and other parameters keep their
                            // content.
                            if(param.Name == "MESSAGE")
                            {
                                string outputoriginal = "";
                                if (SQIncoming_OriginalChk.Checked)
                                {
                                    outputoriginal = " [" + param.Content + "]";
                                }
                                param.Content = Translate.GetTranslatedText(translator, param.Content, InputLang, OutputLang) + outputoriginal;
                            }
                        }
                    }

                    // Rebuilt and sent for every subtype, since the original is blocked regardless
                    // of whether anything was translated.
                    fenretro.PacketFunctions.SendToClientAsync(packetgrab.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // Blocked synchronously; a fault in the task sends the copy unmodified, as in the
                // other handlers.
                e.IsBlocked = true;
            }
        }
        #endregion
    }
}
