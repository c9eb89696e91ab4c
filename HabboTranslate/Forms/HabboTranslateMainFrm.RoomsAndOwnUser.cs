/*
 * Rewrites the text in room, navigator, bot, floor furni, chat and post-it packets through
 * Translate.GetTranslatedText when the matching checkboxes are ticked, and keeps the shared users
 * list, ownhabbo, currentroom and two status labels up to date. Each translating handler copies
 * the packet bytes, blocks the original, and then parses, translates and resends in a Task.Run
 * worker. A fault continuation forwards the untouched copy if that worker fails. Incoming handlers
 * read the SQIncoming_* language, auto and original controls and send to the client; outgoing
 * handlers read the SQOutgoing_* set and send to the server. Changes to users and the labels are
 * marshalled to the form's thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sulakore.Modules;
using Sulakore.Communication;
using Sulakore.Habbo;
using Tangine;
using Sulakore.Protocol;
using FenreTro;
using FenreTro.Various;
using FenreTro.Controls;
using System.Threading.Tasks;
using System.Drawing;
using FenreTro.Objects;

namespace Habbo.Translate.Forms
{
    using Translate = FenreTro.Various.Translate;

    public partial class HabboTranslateMainFrm : ExtensionForm
    {
        #region Packets

        #region Incoming

        #region RoomData
        /// <summary>
        /// Translates the room name, description, tags and, depending on the room type, guild or
        /// event texts in the room data packet for the client. The untranslated values are stored
        /// in currentroom first.
        /// </summary>
        private void InRoomData(DataInterceptedEventArgs e)
        {
            // The worker and the fault continuation both use this copy. It is parsed for the
            // rewrite, and its bytes are what get forwarded if the task faults.
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            // Both the rooms toggle and the master incoming toggle must be ticked. Otherwise the
            // method returns without blocking, and the packet reaches the client unchanged.
            if (SQRooms_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                // The handler returns as soon as the task is queued. Nothing orders these tasks,
                // so two room packets can be translated at once and reach the client in the order
                // their translations finish.
                Task.Run(() =>
                {
                        // Both language boxes need a selected item for this cast and
                        // Value.ToString() to succeed. They run on the worker thread, and any
                        // failure here ends the task, and the original is sent on instead.
                        string inputlang = ((ComboboxItem)SQIncoming_InputLangCb.SelectedItem).Value.ToString();
                        string outputlang = ((ComboboxItem)SQIncoming_OutputLangCb.SelectedItem).Value.ToString();
                        // DeepL is the default, and only rad_google switches to Google. With
                        // neither radio button checked, the name stays deepl.
                        string current_translator = "deepl";
                        if (rad_google.Checked)
                            current_translator = "google";
                    // With auto-detect ticked, the source language is replaced by the value each
                    // translator takes for detection: auto for Google and an empty string for
                    // DeepL. If neither radio button is checked, neither branch runs and the
                    // selected input language stays.
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked)
                        inputlang = "auto";
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked)
                        inputlang = "";

                    // A packet the parser cannot read throws here, before currentroom is touched.
                    // A failed parse therefore leaves currentroom as it was.
                    FenreTro.Packets.Objects.Incoming.RoomData packetobject = fenretro.PacketParser.InRoomData(packetcopy);
                    // Save
                    currentroom.ID = packetobject.ID;
                    currentroom.Name = packetobject.Name;
                    currentroom.OwnerID = packetobject.OwnerID;
                    currentroom.Ownername = packetobject.Ownername;
                    currentroom.MaxVisitors = packetobject.MaxVisitors;
                    currentroom.Description = packetobject.Description;
                    // Save
                        // Name
                        string orgoutput = "";
                        // orgoutput holds the bracketed original to append, or nothing. For
                        // example, a name Hallo that translates to Hello becomes Hello [Hallo]
                        // when the original box is ticked, and plain Hello otherwise.
                        if (SQIncoming_OriginalChk.Checked)
                            orgoutput = " [" + packetobject.Name + "]";
                        // Each GetTranslatedText call runs in turn on this worker. The packet is
                        // held until every field below has been translated.
                        packetobject.Name = Translate.GetTranslatedText(current_translator, packetobject.Name, inputlang, outputlang) + orgoutput;
                        // Name

                        // Description
                        orgoutput = "";
                        if (SQIncoming_OriginalChk.Checked)
                            orgoutput = " [" + packetobject.Description + "]";
                        packetobject.Description = Translate.GetTranslatedText(current_translator, packetobject.Description, inputlang, outputlang) + orgoutput;
                        // Tags are rewritten in place with one translation call each, and they
                        // keep their count and order.
                        foreach (FenreTro.Packets.Objects.Incoming.RoomData_Tag tag in packetobject.Tags)
                        {
                            orgoutput = "";
                            if (SQIncoming_OriginalChk.Checked)
                                orgoutput = " [" + tag.Tag + "]";
                            tag.Tag = Translate.GetTranslatedText(current_translator, tag.Tag, inputlang, outputlang) + orgoutput;
                        }
                        // Description

                        // Guild
                        switch (packetobject.Type)
                        {
                            // Type decides which nested object holds extra text. Types 34, 42, 43
                            // and 58 carry a guild name only, 44 and 60 carry an event name and
                            // description, and 46 and 62 carry all three. Types 45, 59 and 61, and
                            // any value without a case, leave the packet as parsed.
                            case 34:
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type34.Guildname + "]";
                                packetobject.Type34.Guildname = Translate.GetTranslatedText(current_translator, packetobject.Type34.Guildname, inputlang, outputlang) + orgoutput;
                                break;
                            case 42:
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type42.Guildname + "]";
                                packetobject.Type42.Guildname = Translate.GetTranslatedText(current_translator, packetobject.Type42.Guildname, inputlang, outputlang) + orgoutput;
                                break;
                            case 43:
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type43.Guildname + "]";
                                packetobject.Type43.Guildname = Translate.GetTranslatedText(current_translator, packetobject.Type43.Guildname, inputlang, outputlang) + orgoutput;
                                break;
                            // The event name and the event description are translated separately,
                            // and each gets its own bracketed original.
                            case 44:
                                // Eventname
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type44.Eventname + "]";
                                packetobject.Type44.Eventname = Translate.GetTranslatedText(current_translator, packetobject.Type44.Eventname, inputlang, outputlang) + orgoutput;

                                // Description
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type44.Eventdescription + "]";
                                packetobject.Type44.Eventdescription = Translate.GetTranslatedText(current_translator, packetobject.Type44.Eventdescription, inputlang, outputlang) + orgoutput;
                                break;
                            // The guild name, event name and description are three separate
                            // translation calls, made in that order.
                            case 46:
                                // Guildname
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type46.Guildname + "]";
                                packetobject.Type46.Guildname = Translate.GetTranslatedText(current_translator, packetobject.Type46.Guildname, inputlang, outputlang) + orgoutput;

                                // Eventname
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type46.Eventname + "]";
                                packetobject.Type46.Eventname = Translate.GetTranslatedText(current_translator, packetobject.Type46.Eventname, inputlang, outputlang) + orgoutput;

                                // Description
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type46.Eventdescription + "]";
                                packetobject.Type46.Eventdescription = Translate.GetTranslatedText(current_translator, packetobject.Type46.Eventdescription, inputlang, outputlang) + orgoutput;
                                break;
                            case 58:
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type58.Guildname + "]";
                                packetobject.Type58.Guildname = Translate.GetTranslatedText(current_translator, packetobject.Type58.Guildname, inputlang, outputlang) + orgoutput;
                                break;
                            // Same two fields as type 44, read from the Type60 object.
                            case 60:
                                // Eventname
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type60.Eventname + "]";
                                packetobject.Type60.Eventname = Translate.GetTranslatedText(current_translator, packetobject.Type60.Eventname, inputlang, outputlang) + orgoutput;

                                // Description
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type60.Eventdescription + "]";
                                packetobject.Type60.Eventdescription = Translate.GetTranslatedText(current_translator, packetobject.Type60.Eventdescription, inputlang, outputlang) + orgoutput;
                                break;
                            // Same three fields as type 46, read from the Type62 object.
                            case 62:
                                // Guildname
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type62.Guildname + "]";
                                packetobject.Type62.Guildname = Translate.GetTranslatedText(current_translator, packetobject.Type62.Guildname, inputlang, outputlang) + orgoutput;

                                // Eventname
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type62.Eventname + "]";
                                packetobject.Type62.Eventname = Translate.GetTranslatedText(current_translator, packetobject.Type62.Eventname, inputlang, outputlang) + orgoutput;

                                // Description
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + packetobject.Type62.Eventdescription + "]";
                                packetobject.Type62.Eventdescription = Translate.GetTranslatedText(current_translator, packetobject.Type62.Eventdescription, inputlang, outputlang) + orgoutput;
                                break;
                            // These types carry no text that is changed here. The packet is still
                            // rebuilt and sent like the others.
                            case 45:
                                break;
                            case 59:
                                break;
                            case 61:
                                break;

                        }
                        // Guild

                        fenretro.PacketFunctions.SendToClientAsync(packetobject.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // The original packet is blocked at once while translation is still running. The
                // client only sees the room data when the task sends the rebuilt packet, or the
                // original if the task stops before that call.
                e.IsBlocked = true;
            }
        }
        #endregion End RoomData

        #region RoomFloorItems objects
        /// <summary>
        /// Translates the text of floor furni in the room's floor items packet. It is gated by the
        /// gifts toggle, not the rooms toggle, together with the master incoming toggle.
        /// </summary>
        private void InRoomFloorItems(DataInterceptedEventArgs e)
        {
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            if (SQGifts_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                        // Language, auto-detect and translator are chosen the same way as in
                        // InRoomData, from the incoming controls.
                        string inputlang = ((ComboboxItem)SQIncoming_InputLangCb.SelectedItem).Value.ToString();
                        string outputlang = ((ComboboxItem)SQIncoming_OutputLangCb.SelectedItem).Value.ToString();
                        string current_translator = "deepl";
                        if (rad_google.Checked)
                            current_translator = "google";
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked)
                        inputlang = "auto";
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked)
                        inputlang = "";

                    FenreTro.Packets.Objects.Incoming.RoomFloorItems packetobject = fenretro.PacketParser.InRoomFloorItems(packetcopy);
                        foreach (FenreTro.Packets.Objects.Incoming.RoomFloorItems_Furni furni in packetobject.Furnis)
                        {
                            // Only subtype 1 furni are examined, and every other furni passes
                            // through as parsed.
                            if (furni.Subtype == 1)
                            {
                                foreach (FenreTro.Packets.Objects.Incoming.RoomFloorItems_Furni_Subtype1_Param param in furni.Subtype1.Params)
                                {
                                    // The comparison is exact and case-sensitive, so only params
                                    // named MESSAGE are translated. Their content gets the same
                                    // bracket rule as the room texts.
                                    if (param.Name == "MESSAGE")
                                    {
                                        string orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + param.Content + "]";
                                        param.Content = Translate.GetTranslatedText(current_translator, param.Content, inputlang, outputlang) + orgoutput;
                                    }
                                }
                            }
                        }
                        // The rebuilt packet is sent even when no MESSAGE param was found. While
                        // this path is on, every floor items packet is parsed and rebuilt.
                        fenretro.PacketFunctions.SendToClientAsync(packetobject.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // Blocking here, after the task is queued, drops the original. The client receives
                // the rebuilt packet, or the original copy if the task faults.
                e.IsBlocked = true;
            }
        }
        #endregion End RoomFloorItems objects

        #region NewNavigatorSearchResults objects
        /// <summary>
        /// Walks every category and every room of a navigator search result and translates each
        /// room as InRoomData does, without saving anything to currentroom.
        /// </summary>
        private void InNewNavigatorSearchResults(DataInterceptedEventArgs e)
        {
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            // Uses the same rooms toggle as InRoomData, so one checkbox turns on both the room
            // data and the navigator translation.
            if (SQRooms_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                        string inputlang = ((ComboboxItem)SQIncoming_InputLangCb.SelectedItem).Value.ToString();
                        string outputlang = ((ComboboxItem)SQIncoming_OutputLangCb.SelectedItem).Value.ToString();
                        string current_translator = "deepl";
                        if (rad_google.Checked)
                            current_translator = "google";
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked)
                        inputlang = "auto";
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked)
                        inputlang = "";

                    FenreTro.Packets.Objects.Incoming.NewNavigatorSearchResults packetobject = fenretro.PacketParser.InNewNavigatorSearchResults(packetcopy);
                        foreach (FenreTro.Packets.Objects.Incoming.NewNavigatorSearchResults_Category category in packetobject.Categories)
                        {
                            // The number of translation calls grows with the results. Each room
                            // makes two calls, plus one per tag, plus up to three guild or event
                            // calls, all in sequence. For example, 10 rooms with 2 tags each and
                            // no guild type need 10 × (2 + 2) = 40 calls before the packet is
                            // sent.
                            foreach (FenreTro.Packets.Objects.Incoming.NewNavigatorSearchResults_Category_Room room in category.Rooms)
                            {
                                // Name
                                string orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + room.Name + "]";
                                room.Name = Translate.GetTranslatedText(current_translator, room.Name, inputlang, outputlang) + orgoutput;

                                // Description
                                orgoutput = "";
                                if (SQIncoming_OriginalChk.Checked)
                                    orgoutput = " [" + room.Description + "]";
                                room.Description = Translate.GetTranslatedText(current_translator, room.Description, inputlang, outputlang) + orgoutput;
                                foreach (FenreTro.Packets.Objects.Incoming.NewNavigatorSearchResults_Category_Room_Tag tag in room.Tags)
                                {
                                    orgoutput = "";
                                    if (SQIncoming_OriginalChk.Checked)
                                        orgoutput = " [" + tag.Tag + "]";
                                    tag.Tag = Translate.GetTranslatedText(current_translator, tag.Tag, inputlang, outputlang) + orgoutput;
                                }

                                // Guild
                                switch (room.Type)
                                {
                                    // The type cases match those in InRoomData and change the same
                                    // fields, here on each room object.
                                    case 34:
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type34.Guildname + "]";
                                        room.Type34.Guildname = Translate.GetTranslatedText(current_translator, room.Type34.Guildname, inputlang, outputlang) + orgoutput;
                                        break;
                                    case 42:
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type42.Guildname + "]";
                                        room.Type42.Guildname = Translate.GetTranslatedText(current_translator, room.Type42.Guildname, inputlang, outputlang) + orgoutput;
                                        break;
                                    case 43:
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type43.Guildname + "]";
                                        room.Type43.Guildname = Translate.GetTranslatedText(current_translator, room.Type43.Guildname, inputlang, outputlang) + orgoutput;
                                        break;
                                    case 44:
                                        // Eventname
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type44.Eventname + "]";
                                        room.Type44.Eventname = Translate.GetTranslatedText(current_translator, room.Type44.Eventname, inputlang, outputlang) + orgoutput;

                                        // Description
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type44.Eventdescription + "]";
                                        room.Type44.Eventdescription = Translate.GetTranslatedText(current_translator, room.Type44.Eventdescription, inputlang, outputlang) + orgoutput;
                                        break;
                                    case 46:
                                        // Guildname
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type46.Guildname + "]";
                                        room.Type46.Guildname = Translate.GetTranslatedText(current_translator, room.Type46.Guildname, inputlang, outputlang) + orgoutput;

                                        // Eventname
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type46.Eventname + "]";
                                        room.Type46.Eventname = Translate.GetTranslatedText(current_translator, room.Type46.Eventname, inputlang, outputlang) + orgoutput;

                                        // Description
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type46.Eventdescription + "]";
                                        room.Type46.Eventdescription = Translate.GetTranslatedText(current_translator, room.Type46.Eventdescription, inputlang, outputlang) + orgoutput;
                                        break;
                                    case 58:
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type58.Guildname + "]";
                                        room.Type58.Guildname = Translate.GetTranslatedText(current_translator, room.Type58.Guildname, inputlang, outputlang) + orgoutput;
                                        break;
                                    case 60:
                                        // Eventname
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type60.Eventname + "]";
                                        room.Type60.Eventname = Translate.GetTranslatedText(current_translator, room.Type60.Eventname, inputlang, outputlang) + orgoutput;

                                        // Description
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type60.Eventdescription + "]";
                                        room.Type60.Eventdescription = Translate.GetTranslatedText(current_translator, room.Type60.Eventdescription, inputlang, outputlang) + orgoutput;
                                        break;
                                    case 62:
                                        // Guildname
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type62.Guildname + "]";
                                        room.Type62.Guildname = Translate.GetTranslatedText(current_translator, room.Type62.Guildname, inputlang, outputlang) + orgoutput;

                                        // Eventname
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type62.Eventname + "]";
                                        room.Type62.Eventname = Translate.GetTranslatedText(current_translator, room.Type62.Eventname, inputlang, outputlang) + orgoutput;

                                        // Description
                                        orgoutput = "";
                                        if (SQIncoming_OriginalChk.Checked)
                                            orgoutput = " [" + room.Type62.Eventdescription + "]";
                                        room.Type62.Eventdescription = Translate.GetTranslatedText(current_translator, room.Type62.Eventdescription, inputlang, outputlang) + orgoutput;
                                        break;
                                    case 45:
                                        break;
                                    case 59:
                                        break;
                                    case 61:
                                        break;

                                }
                            }
                        }
                        // All categories travel in one packet, so it is sent once, after every
                        // room has been handled.
                        fenretro.PacketFunctions.SendToClientAsync(packetobject.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // Same blocking as the other incoming handlers. The navigator view waits for the
                // whole result to be translated.
                e.IsBlocked = true;
            }
        }
        #endregion End NewNavigatorSearchResults objects

        #region BotSettings
        /// <summary>
        /// Translates a bot's settings text for the client, but only when SettingsID is 2. Packets
        /// with any other ID are still parsed and rebuilt, with their settings unchanged.
        /// </summary>
        private void InBotSettings(DataInterceptedEventArgs e)
        {
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            // Gated by the bots toggle together with the master incoming toggle.
            if (SQBots_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() => {
                        string inputlang = ((ComboboxItem)SQIncoming_InputLangCb.SelectedItem).Value.ToString();
                        string outputlang = ((ComboboxItem)SQIncoming_OutputLangCb.SelectedItem).Value.ToString();
                        string current_translator = "deepl";
                        if (rad_google.Checked)
                            current_translator = "google";
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked)
                        inputlang = "auto";
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked)
                        inputlang = "";

                    FenreTro.Packets.Objects.Incoming.BotSettings packetobject = fenretro.PacketParser.InBotSettings(packetcopy);
                        if (packetobject.SettingsID == 2)
                        {
                            // Settings is split into lines on a carriage return.
                            // StringSplitOptions.None keeps empty entries, so the join at the end
                            // restores the same number of lines.
                            List<string> dialogsettings = packetobject.Settings.Split(new[] { "\r" }, StringSplitOptions.None).ToList();
                            List<string> newdialogsettings = new List<string>();
                            foreach (var dialogsetting in dialogsettings)
                            {
                                // In a line with a semicolon, only the part before the first
                                // semicolon is translated, and the rest stays as read. For
                                // example, Hello;1;2 splits into Hello, 1 and 2. If Hello
                                // translates to Hallo and the original box is ticked, the line
                                // becomes Hallo [Hello];1;2.
                                if (dialogsetting.Contains(";"))
                                {
                                    string newdialogsetting = dialogsetting;
                                    string[] dialogsettingsplitted = dialogsetting.Split(new[] { ";" }, StringSplitOptions.None);
                                    // A line that starts with a semicolon has an empty first part
                                    // and is kept unchanged.
                                    if (dialogsettingsplitted[0] != string.Empty)
                                    {
                                    string orgoutput = "";
                                    if (SQIncoming_OriginalChk.Checked)
                                        orgoutput = " [" + dialogsettingsplitted[0] + "]";
                                    dialogsettingsplitted[0] = Translate.GetTranslatedText(current_translator, dialogsettingsplitted[0], inputlang, outputlang) + orgoutput;
                                        // The join only runs after a translation, so an untouched
                                        // line is added exactly as read.
                                        newdialogsetting = string.Join(";", dialogsettingsplitted);
                                    }
                                    newdialogsettings.Add(newdialogsetting);
                                }
                                else
                                {
                                    // A line without any semicolon is translated whole. This
                                    // includes empty lines, which also reach the translator.
                                    string newdialogsetting = dialogsetting;
                                    string orgoutput = "";
                                    if (SQIncoming_OriginalChk.Checked)
                                        orgoutput = " [" + newdialogsetting + "]";
                                    newdialogsetting = Translate.GetTranslatedText(current_translator, newdialogsetting, inputlang, outputlang) + orgoutput;
                                    newdialogsettings.Add(newdialogsetting);
                                }
                            }
                            // The lines are joined back with the same carriage return and keep
                            // their order.
                            packetobject.Settings = string.Join("\r", newdialogsettings);
                        }
                        fenretro.PacketFunctions.SendToClientAsync(packetobject.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }
        #endregion End BotSettings

        #region RoomSettings
        /// <summary>
        /// Translates the room name, description and tags in the room settings packet, with the
        /// same bracket rule as InRoomData and no type-based texts.
        /// </summary>
        private void InRoomSettings(DataInterceptedEventArgs e)
        {
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            // Shares the rooms toggle with InRoomData and InNewNavigatorSearchResults.
            if (SQRooms_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() => {
                        string inputlang = ((ComboboxItem)SQIncoming_InputLangCb.SelectedItem).Value.ToString();
                        string outputlang = ((ComboboxItem)SQIncoming_OutputLangCb.SelectedItem).Value.ToString();
                        string current_translator = "deepl";
                        if (rad_google.Checked)
                            current_translator = "google";
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked)
                        inputlang = "auto";
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked)
                        inputlang = "";

                    FenreTro.Packets.Objects.Incoming.RoomSettings packetobject = fenretro.PacketParser.InRoomSettings(packetcopy);
                        // Name
                        string orgoutput = "";
                        if (SQIncoming_OriginalChk.Checked)
                            orgoutput = " [" + packetobject.Name + "]";
                        packetobject.Name = Translate.GetTranslatedText(current_translator, packetobject.Name, inputlang, outputlang) + orgoutput;

                        // Description
                        orgoutput = "";
                        if (SQIncoming_OriginalChk.Checked)
                            orgoutput = " [" + packetobject.Description + "]";
                        packetobject.Description = Translate.GetTranslatedText(current_translator, packetobject.Description, inputlang, outputlang) + orgoutput;

                        // Each tag is rewritten in place with its own translation call.
                        foreach (FenreTro.Packets.Objects.Incoming.RoomSettings_Tag tag in packetobject.Tags)
                        {
                            orgoutput = "";
                            if (SQIncoming_OriginalChk.Checked)
                                orgoutput = " [" + tag.Tag + "]";
                            tag.Tag = Translate.GetTranslatedText(current_translator, tag.Tag, inputlang, outputlang) + orgoutput;
                        }

                        fenretro.PacketFunctions.SendToClientAsync(packetobject.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                e.IsBlocked = true;
            }
        }
        #endregion End RoomSettings

        #region RoomUserRemove
        /// <summary>
        /// Removes a user from users when that user leaves the room, then updates the room-details
        /// label from what is left. It never blocks the packet and does not depend on any toggle.
        /// </summary>
        private void InRoomUserRemove(DataInterceptedEventArgs e)
        {
            Task.Run(() => {
                // Unlike the translating handlers, this reads the packet with Sulakore's HMessage
                // inside the task. It takes only the first string, which is then compared with
                // RoomID.
                HMessage packet = new HMessage(e.Packet.ToBytes());
                string userroomid = packet.ReadString();
                // The string is checked with CheckType.IsInt before int.Parse, so a non-numeric
                // value leaves users untouched.
                if (CheckType.IsInt(userroomid))
                {
                    // Invoke runs the lookup and removal on the form's thread and waits for them,
                    // so users and the label are only changed there.
                    Invoke((MethodInvoker)(() =>
                    {
                        if (users.Any(item => item.RoomID == int.Parse(userroomid)))
                        {
                            // First takes a single match. If users held two entries with this
                            // RoomID, only one is removed per packet.
                            User user = users.Where(item => item.RoomID == int.Parse(userroomid)).First();
                            users.Remove(user);
                            // The label shows whether any users remain: green while at least one
                            // entry is left, red once the list is empty.
                            if(users.Count > 0)
                            {
                                lbl_roomdetails.Text = "        Roomdetails loaded         ";
                                lbl_roomdetails.ForeColor = Color.Green;
                            }
                            else
                            {
                                lbl_roomdetails.Text = "No Roomdetails found - Reload room!";
                                lbl_roomdetails.ForeColor = Color.Red;
                            }   
                        }
                    }));
                }
            });
        }
        #endregion End RoomUserRemove

        #region RoomUserNameChanged
        /// <summary>
        /// Renames the matching entry in users and, when that entry is the own user, refreshes the
        /// current-user label. The packet is passed on untouched.
        /// </summary>
        private void InRoomUserNameChanged(DataInterceptedEventArgs e)
        {
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            Task.Run(() => {
                FenreTro.Packets.Objects.Incoming.RoomUserNameChanged packetobject = fenretro.PacketParser.InRoomUserNameChanged(packetcopy);
                Invoke((MethodInvoker)(() =>
                {
                    // The lookup is by user ID, not RoomID, and an unknown ID changes nothing.
                    if (users.Any(item => item.ID == packetobject.UserID))
                    {
                        User user = users.Where(item => item.ID == packetobject.UserID).First();
                        // The own user is recognised by RoomID rather than ID. While ownhabbo is
                        // still the object built in InUserData, its RoomID is -99999, so this test
                        // only passes for an entry with that RoomID.
                        if(user.RoomID == ownhabbo.RoomID)
                        {
                            // ownhabbo is pointed at the list entry. The label is set straight
                            // from the packet, so it shows the new name before user.Name is
                            // assigned below.
                            ownhabbo = user;
                            lbl_currentuser.Text = packetobject.NewUsername;
                        }
                        // The list entry is renamed whether or not it is the own user.
                        user.Name = packetobject.NewUsername;
                    }
                }));
            });
        }
        #endregion End RoomUserNameChanged

        #region HotelView
        /// <summary>
        /// Empties users when the hotel view packet arrives. The packet is not blocked.
        /// </summary>
        private void InHotelView(DataInterceptedEventArgs e)
        {
            Task.Run(() => {
                Invoke((MethodInvoker)(() =>
                {
                    users.Clear();
                    // The list was just cleared, so Count is 0 here and the red text is always the
                    // one shown.
                    if (users.Count > 0)
                    {
                        lbl_roomdetails.Text = "        Roomdetails loaded         ";
                        lbl_roomdetails.ForeColor = Color.Green;

                    }
                    else
                    {
                        lbl_roomdetails.Text = "No Roomdetails found - Reload room!";
                        lbl_roomdetails.ForeColor = Color.Red;

                    }
                }));
            });
        }
        #endregion End HotelView

        #region UserData
        /// <summary>
        /// Builds ownhabbo from the user data packet and shows its name in green. The packet is not
        /// blocked.
        /// </summary>
        private void InUserData(DataInterceptedEventArgs e)
        {
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            Task.Run(() => {
                FenreTro.Packets.Objects.Incoming.UserData packetobject = fenretro.PacketParser.InUserData(packetcopy);
                // ownhabbo is assigned on the worker thread, outside Invoke. Only ID, Name, Motto,
                // Figure and Gender come from the packet. RoomID starts as -99999, positions as 0
                // and the other text fields as empty strings.
                ownhabbo = new User()
                {
                    ID = packetobject.ID,
                    RoomID = -99999,
                    Name = packetobject.Name,
                    Motto = packetobject.Motto,
                    Figure = packetobject.Figure,
                    CurPosX = 0,
                    CurPosY = 0,
                    CurPosZ = "",
                    Gender = packetobject.Gender,
                    FavoriteGuild = "",
                    Action = "",
                    Badges = "",
                    BodyDir = "",
                    HeadDir = "",
                    Controller = "",
                    Item = "",
                    Sign = "",
                    Stance = "",
                    ToPosX = 0,
                    ToPosY = 0,
                    ToPosZ = "",
                    Typing = "",
                };

                // Only the label update is marshalled to the form's thread.
                Invoke((MethodInvoker)(() =>
                {
                    lbl_currentuser.Text = ownhabbo.Name;
                    lbl_currentuser.ForeColor = Color.Green;
                }));
            });
        }
        #endregion End UserData

        #endregion End Incoming

        #region Outgoing

        #region ConfirmChangeName
        /// <summary>
        /// Keeps the own user's name and its label in step when the user renames itself. The
        /// packet is never blocked.
        /// </summary>
        private void OutConfirmChangeName(DataInterceptedEventArgs e)
        {
            // The copy is parsed in the task, while the original goes on to the server as sent.
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            Task.Run(() => {
                FenreTro.Packets.Objects.Outgoing.ConfirmChangeName packetobject = fenretro.PacketParser.OutConfirmChangeName(packetcopy);
                Invoke((MethodInvoker)(() =>
                {
                    ownhabbo.Name = packetobject.NewUsername;
                    lbl_currentuser.Text = packetobject.NewUsername;
                }));
            });
        }
        #endregion End ConfirmChangeName

        #region PostItSaveData
        /// <summary>
        /// Translates a post-it's text line by line before it goes to the server. It is gated by
        /// the post-its toggle together with the master outgoing toggle.
        /// </summary>
        private void OutPostItSaveData(DataInterceptedEventArgs e)
        {
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            if (SQPostits_ActiveChk.Checked && SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                        // Outgoing handlers read the SQOutgoing_* controls, so the two directions
                        // can use different language pairs and auto and original settings.
                        string inputlang = ((ComboboxItem)SQOutgoing_InputLangCb.SelectedItem).Value.ToString();
                        string outputlang = ((ComboboxItem)SQOutgoing_OutputLangCb.SelectedItem).Value.ToString();
                        string current_translator = "deepl";
                        if (rad_google.Checked)
                            current_translator = "google";
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                        inputlang = "auto";
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                        inputlang = "";

                    FenreTro.Packets.Objects.Outgoing.PostItSaveData packetobject = fenretro.PacketParser.OutPostItSaveData(packetcopy);
                        // Content is split on Environment.NewLine, which is \r\n on Windows. Text
                        // with other line breaks stays one line and is translated as a single
                        // piece.
                        var contentnewline = packetobject.Content.Split(new[] { Environment.NewLine }, StringSplitOptions.None).ToList();
                        List<string> finalcontentnewline = new List<string>();
                        foreach (string newline in contentnewline)
                        {
                            string finalnewline = newline;
                            // For outgoing text, the original box means confirming each line in a
                            // dialog instead of appending the original in brackets.
                            if (SQOutgoing_OriginalChk.Checked)
                            {
                                // MessageBox.Show is called from the worker and blocks it until
                                // the user answers, so the post-it is held until every line's
                                // dialog has been answered. The preview and the Yes branch each
                                // call the translator, so a confirmed line is translated twice.
                                DialogResult result = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(current_translator, finalnewline, inputlang, outputlang) + Environment.NewLine + "Original message: " + finalnewline, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                                // Any answer other than Yes keeps the line as typed.
                                if (result == DialogResult.Yes)
                                {
                                    finalnewline = Translate.GetTranslatedText(current_translator, finalnewline, inputlang, outputlang);
                                }
                            }
                            else
                            {
                                finalnewline = Translate.GetTranslatedText(current_translator, finalnewline, inputlang, outputlang);
                            }
                            // Every line is added, translated or not, so the line count and order
                            // are kept.
                            finalcontentnewline.Add(finalnewline);
                        }
                        packetobject.Content = string.Join(Environment.NewLine, finalcontentnewline);
                        fenretro.PacketFunctions.SendToServerAsync(packetobject.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // The original save is dropped, and only the rebuilt packet from the task reaches
                // the server, or the original if the task fails.
                e.IsBlocked = true;
            }
        }
        #endregion End PostItSaveData

        #region RoomUserTalk
        /// <summary>
        /// Translates the user's own chat message before it goes to the server. It is gated by the
        /// chat toggle together with the master outgoing toggle.
        /// </summary>
        private void OutRoomUserTalk(DataInterceptedEventArgs e)
        {
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());
            if (SQChat_ActiveChk.Checked && SQOutgoing_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                        string inputlang = ((ComboboxItem)SQOutgoing_InputLangCb.SelectedItem).Value.ToString();
                        string outputlang = ((ComboboxItem)SQOutgoing_OutputLangCb.SelectedItem).Value.ToString();
                        string current_translator = "deepl";
                        if (rad_google.Checked)
                            current_translator = "google";
                    if (SQOutgoing_AutoChk.Checked && rad_google.Checked)
                        inputlang = "auto";
                    if (SQOutgoing_AutoChk.Checked && rad_deepl.Checked)
                        inputlang = "";

                    FenreTro.Packets.Objects.Outgoing.RoomUserTalk packetobject = fenretro.PacketParser.OutRoomUserTalk(packetcopy);
                        // With the original box ticked, a dialog shows the translation next to the
                        // typed message, and only Yes replaces it. No sends the message as typed,
                        // still as a rebuilt packet.
                        if (SQOutgoing_OriginalChk.Checked)
                        {
                            // The dialog blocks this task, not the form, until it is answered, and
                            // the chat packet is held for that time.
                            DialogResult result = MessageBox.Show("Send translated message: " + Translate.GetTranslatedText(current_translator, packetobject.Message, inputlang, outputlang) + Environment.NewLine + "Original message: " + packetobject.Message, "Send translated message?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                            if (result == DialogResult.Yes)
                            {
                                packetobject.Message = Translate.GetTranslatedText(current_translator, packetobject.Message, inputlang, outputlang);
                            }
                        }
                        else
                        {
                            // Without confirmation, the translation always replaces the message.
                            packetobject.Message = Translate.GetTranslatedText(current_translator, packetobject.Message, inputlang, outputlang);
                        }
                        fenretro.PacketFunctions.SendToServerAsync(packetobject.getStructure());
                }).ContinueWith(t => Connection.SendToServerAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // The original chat packet is dropped, and only the one sent by the task reaches
                // the server, or the original if the task fails.
                e.IsBlocked = true;
            }
        }
        #endregion End RoomUserTalk

        #endregion End Outgoing

        #endregion End Packets
    }
}
