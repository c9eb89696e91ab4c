/*
 * Adds chat translation to a packet-intercepting client as an extension window. Connection is
 * detected lazily, from the first intercepted packet in either direction. That flips the connected
 * property, which builds a per-hotel folder and makes sure a hashes file exists, by downloading it
 * or by copying a shared default. Only then does it start a background hash-update check, attach
 * packet handlers by name and ask the server for the user's own data. The attached handlers read
 * the form's checkboxes, combo boxes and radio buttons to decide whether to translate and with
 * which service and languages. A separate update check compares this assembly's version with a
 * remote version file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Tangine;
using Sulakore.Modules;
using Sulakore.Communication;
using Sulakore.Protocol;
using Sulakore.Habbo.Web;
using Sulakore.Habbo;
using Sulakore.Components;
using FenreTro.Various;
using FenreTro.Controls;
using FenreTro;
using FenreTro.Packets;
using FenreTro.Packets.Objects.Incoming;
using FenreTro.Packets.Objects.Outgoing;
using FenreTro.Objects;
using FenreTro.HMessage;
using System.Drawing;

namespace Habbo.Translate.Forms
{
    [Author("Sample Author")]
    [Module("QuareVan Habbo Translate", "Module for translate chat.")]
    public partial class HabboTranslateMainFrm : ExtensionForm
    {
        //Message box option to keep the box on top (MB_TOPMOST)
        /// <summary>
        /// Passed as the options argument of every confirmation box. These boxes are raised from
        /// pool threads with no owner window.
        /// </summary>
        private const MessageBoxOptions MessageBoxTopMost = (MessageBoxOptions)0x40000;

        //Core
        /// <summary>
        /// Every handler below follows one pattern. If its checkboxes are on, it copies the
        /// incoming packet and blocks the original. A background task then parses the copy,
        /// translates fields and sends the rebuilt packet to the client; if the task fails, the
        /// original is sent on as it came. Otherwise the packet passes through untouched.
        /// </summary>
        FenreTro.FenreTro fenretro = null;

        //Other Vars
        public string updateurl = "";
        /// <summary>
        /// Base folder for dependency paths: the executable's folder, or its "Installed Modules"
        /// subfolder when the host executable is the one named in the constructor; always ends in a
        /// backslash.
        /// </summary>
        public string currDir = "";
        public string appDir = "";
        public string dependenciesDir = "";
        /// <summary>
        /// Shared folder next to the host executable that holds one subfolder per hotel plus a
        /// "default" subfolder used as the hashes fallback.
        /// </summary>
        public string coreDir = "";
        public string tanjiDir = "";
        /// <summary>
        /// Built on connect as host-with-underscores, "@", then port, for example host "a.b.c" on
        /// port 30000 gives "a_b_c@30000". It names the hotel folder and is passed to the update
        /// calls as the remote key for that hotel's files.
        /// </summary>
        public string hotelId = "";
        public string hotelDir = "";
        /// <summary>
        /// Backing field for the connected property; write through the property so the connect and
        /// disconnect work runs.
        /// </summary>
        public bool _connected = false;
        public ChatForm Cchat = null;
        public AboutForm Cabout = null;
        /// <summary>
        /// ID -99999 marks "own user not set yet"; the label click handler treats it, and 0, as
        /// unset and asks the server again. RoomID is compared in the chat handlers to skip
        /// translating the user's own messages.
        /// </summary>
        private User ownhabbo = new User() { ID = -99999 };
        /// <summary>
        /// Users known in the current room; the own-user button looks names up here, so it is empty
        /// until a room has been loaded.
        /// </summary>
        public SortableBindingList<User> users = new SortableBindingList<User>();
        private Room currentroom = new Room() { ID = 0 };

        //Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_motto;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_avatar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_position;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_action;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_badges;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox SQIncoming_OutputLangCb;
        private System.Windows.Forms.ComboBox SQIncoming_InputLangCb;
        private System.Windows.Forms.CheckBox SQIncoming_ActiveChk;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox SQOutgoing_OutputLangCb;
        private System.Windows.Forms.ComboBox SQOutgoing_InputLangCb;
        private System.Windows.Forms.CheckBox SQOutgoing_ActiveChk;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox SQIncoming_AutoChk;
        private System.Windows.Forms.CheckBox SQOutgoing_AutoChk;
        private System.Windows.Forms.CheckBox SQIncoming_OriginalChk;
        private System.Windows.Forms.CheckBox SQOutgoing_OriginalChk;
        private System.ComponentModel.BackgroundWorker bgw_hashes;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox SQMotto_ActiveChk;
        private System.Windows.Forms.CheckBox SQGifts_ActiveChk;
        private System.Windows.Forms.CheckBox SQRooms_ActiveChk;
        private System.Windows.Forms.CheckBox SQBots_ActiveChk;
        private System.Windows.Forms.CheckBox SQGroups_ActiveChk;
        private System.Windows.Forms.CheckBox SQPostits_ActiveChk;
        private System.Windows.Forms.CheckBox SQPrivatemessages_ActiveChk;
        private System.Windows.Forms.CheckBox SQChat_ActiveChk;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rad_deepl;
        private System.Windows.Forms.RadioButton rad_google;
        public System.Windows.Forms.Label lbl_currentuser;
        private System.Windows.Forms.Label label14;
        internal Sulakore.Components.SKoreButton SQSetOwnUserBtn;
        public System.Windows.Forms.Label lbl_hashes;
        public System.Windows.Forms.Label lbl_module;
        private System.Windows.Forms.CheckBox chk_stayontop;
        public System.Windows.Forms.Label lbl_roomdetails;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem chatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;

        //Info values
        public bool connected
        {
            get { return _connected; }
            set
            {
                // Only real transitions do work: false to true runs the connect setup, and true to
                // false resets the labels. Assigning the same value again, as the packet handlers
                // do on every packet, changes nothing.
                if (!_connected && value)
                {
                    _connected = value;

                    // Set Name and Version on Tanji
                    Text = string.Format("{0} [{1}] v{2} - Connected to: {3}:{4}", GetAssemblyAttribute<AssemblyTitleAttribute>(a => a.Title),
                        Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false).OfType<AssemblyDescriptionAttribute>().FirstOrDefault().Description,
                        typeof(HabboTranslateMainFrm).Assembly.GetName().Version, Connection.Host, Connection.Port);

                    // Get hotel informations
                    string hotelname = Connection.Host;
                    // Dots in the host are replaced so the hotel id is usable as a folder name,
                    // for example "a.b.c" becomes "a_b_c".
                    if (hotelname.Contains("."))
                    {
                        hotelname = hotelname.Replace(".", "_");
                    }
                    string hotelport = Connection.Port.ToString();
                    if (hotelport.Contains(","))
                    {
                        // Keeps only the text before the first comma, so a port string such as
                        // "30000,30001" yields "30000".
                        hotelport = hotelport.Split(',')[0];
                    }
                    hotelId = hotelname + "@" + hotelport;
                    hotelDir = string.Format("{0}{1}\\", coreDir, hotelId);

                    // The hotel folder must exist before a hashes file can be downloaded or copied
                    // into it.
                    if (!Directory.Exists(hotelDir))
                    {
                        Directory.CreateDirectory(hotelDir);
                    }

                    // Stays true unless every way of getting a hashes file fails; when false, no
                    // update check, triggers or data request happen for this connection.
                    bool systemgo = true;   // activitiy state of module, stop the script if error happens

                    //Check if hashes.hash files exists
                    fenretro.HashesFilepath = hotelDir + "hashes.hash";
                    // Fallback order: keep an existing hotel file; otherwise download the hotel's
                    // own file; otherwise copy a local default file if one exists; otherwise
                    // download the default file into the hotel path. Only when that last download
                    // fails is the user warned.
                    if (!File.Exists(fenretro.HashesFilepath))
                    {
                        // GetNewFile returns false when the download did not succeed, which moves
                        // on to the default-file fallbacks.
                        if (!fenretro.Update.GetNewFile(fenretro.HashesFilepath, hotelId, "hashes.hash"))
                        {
                            // Reached only when the hotel-specific download failed; checks for a
                            // local copy of the default hashes before trying the network again.
                            if (!File.Exists(String.Format("{0}default\\hashes.hash", coreDir)))
                            {
                                if (!fenretro.Update.GetNewFile(fenretro.HashesFilepath, "default", "hashes.hash"))
                                {
                                    using Form owner = new Form { TopMost = true };
                                    // The temporary top-most owner keeps the warning above other
                                    // windows. It is disposed at the end of the enclosing block.
                                    MessageBox.Show(owner, "No hashes.hash file found: " + fenretro.HashesFilepath, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                                    lbl_hashes.Text = "No hashes.hash file found!";
                                    lbl_hashes.ForeColor = Color.Red;
                                    systemgo = false;
                                }
                            }
                            //File doesn't exist on server, use the default.hash file
                            else
                            {
                                // Overwrites any partial file at the hotel path with the shared
                                // default, so later runs find a hotel file and skip the download.
                                File.Copy(String.Format("{0}default\\hashes.hash", coreDir), fenretro.HashesFilepath, true);
                            }
                        }
                    }

                    // Runs only when a hashes file is in place, because the triggers below resolve
                    // packet headers by name through the packet functions.
                    if (systemgo)
                    {
                        //Set hashes filepath for getting new hashes
                        fenretro.HashesFilepath = hotelDir + "hashes.hash";

                        //Check hashes update status
                        if (!bgw_hashes.IsBusy)
                        {
                            // IsBusy is checked because RunWorkerAsync throws if the worker is
                            // still running a previous check. After it, the triggers are attached
                            // and the user-data request is sent, in that order, so the reply
                            // reaches the already attached UserData handler.
                            bgw_hashes.RunWorkerAsync();
                        }

                        //Define all the Triggers - After Connacted to a hotel
                        setTriggers();

                        //Send a Data Request Packet 
                        fenretro.PacketFunctions.SendToServerAsync(new RequestUserData().getStructure());
                    }
                }
                else if (_connected && !value)
                {
                    // Disconnect clears the title's host and port and marks the user and room
                    // labels red. The hotel folder, hashes path and attached triggers are left as
                    // they are.
                    _connected = value;

                    //Reset Titlebar
                    Text = string.Format("{0} [{1}] v{2} - Disconnected", GetAssemblyAttribute<AssemblyTitleAttribute>(a => a.Title),
                        Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false).OfType<AssemblyDescriptionAttribute>().FirstOrDefault().Description,
                        typeof(HabboTranslateMainFrm).Assembly.GetName().Version);

                    //Reset Info labels
                    lbl_currentuser.Text = "Not set yet!";
                    lbl_currentuser.ForeColor = Color.Red;
                    lbl_roomdetails.Text = "No Roomdetails found - Reload room!";
                    lbl_roomdetails.ForeColor = Color.Red;
                }
            }
        }

        //Constructor
        public HabboTranslateMainFrm()
        {
            // The designer controls must exist before the child forms and language lists below
            // touch them.
            InitializeComponent();

            try
            {
                //Load Chat
                Cchat = new ChatForm(this);
                Cabout = new AboutForm(this);

                //Define directorys
                tanjiDir = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
                // Under the host executable, modules live in its "Installed Modules" subfolder.
                // Under any other executable, the executable's own folder is used.
                if (Path.GetFileName(Application.ExecutablePath) == "Tanji.exe")
                {
                    currDir = String.Format("{0}Installed Modules\\", tanjiDir);
                }
                else
                {
                    currDir = tanjiDir;
                }
                // All three paths end in a backslash, because later code appends file and folder
                // names with plain string concatenation.
                dependenciesDir = String.Format("{0}Dependencies\\", currDir);
                appDir = String.Format("{0}Dependencies\\HabboChatlogger\\", currDir);
                coreDir = String.Format("{0}FenreTro\\", tanjiDir);

                //FenreTro loading & initializing
                fenretro = new FenreTro.FenreTro(this, "");

                //Create the dependency folders
                Folders.CreateFolders(new List<string> { dependenciesDir, appDir });

                //Load DeepL language List
                loadLanguageDeepLList();
            }
            catch (Exception e)
            {
                // Any failure during setup is only reported. The form still opens, with any fields
                // that were not reached left at their defaults, such as fenretro left null.
                MessageBox.Show("Error while starting. Error: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
            }

        }


        ////Form Stuff
        //Read an attribute of this module's assembly
        public string GetAssemblyAttribute<T>(Func<T, string> value) where T : Attribute
        {
            // Reads the attribute from this module's assembly; the caller's lambda picks which
            // string property to return.
            T attribute = (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
            return value.Invoke(attribute);
        }

        /// <summary>
        /// Reads {FENRETRO_UPDATE_URL}/HabboTranslate/version.txt: the newest version on its first
        /// line and the address to open for it on the second.
        /// </summary>
        /// <returns>the address when the version is newer than this module's, else an empty string</returns>
        public string CheckUpdateModule()
        {
            try
            {
                // With no update address configured, the check is skipped and returns the same
                // empty result as "no update".
                string url = Environment.GetEnvironmentVariable("FENRETRO_UPDATE_URL");
                if (String.IsNullOrEmpty(url))
                {
                    return "";
                }
                using (System.Net.WebClient webClient = new System.Net.WebClient())
                {
                    // Splitting on '\n' and trimming each used line accepts both "\n" and "\r\n"
                    // endings.
                    string[] lines = webClient.DownloadString(url.TrimEnd('/') + "/HabboTranslate/version.txt").Split('\n');
                    // Compared as Version objects, so for example "2.10.0" is newer than "2.9.0",
                    // which a string comparison would get wrong.
                    if (new Version(lines[0].Trim()) > typeof(HabboTranslateMainFrm).Assembly.GetName().Version)
                    {
                        return lines[1].Trim();
                    }
                }
            }
            catch (Exception) { }
            // Network errors, an unparsable version or a missing second line all fall through to
            // the empty string, meaning "no update".
            return "";
        }

        //Update check on start and load hash information label
        private void HabboTranslateMainFrm_Shown(object sender, EventArgs e)
        {
            //Check if module update is available
            updateurl = CheckUpdateModule();
            // An empty string means no update; a non-empty value is kept for the module label
            // click to open.
            if (updateurl != string.Empty)
            {
                lbl_module.Text = "Update for Module found!";
                lbl_module.ForeColor = Color.Red;
            }

            //Check if connected on load
            connected = Connection != null && (Connection.TotalOutgoing > 0 || Connection.TotalIncoming > 0) && (Connection.Address != null);

            // The property setter already sets the connected title on a false-to-true change. This
            // also covers the case where the flag was true before the form was shown.
            if (connected)
            {
                Text = string.Format("{0} [{1}] v{2} - Connected to: {3}:{4}", GetAssemblyAttribute<AssemblyTitleAttribute>(a => a.Title),
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false).OfType<AssemblyDescriptionAttribute>().FirstOrDefault().Description,
                    typeof(HabboTranslateMainFrm).Assembly.GetName().Version, Connection.Host, Connection.Port);
            }
            else
            {
                Text = string.Format("{0} [{1}] v{2} - Disconnected", GetAssemblyAttribute<AssemblyTitleAttribute>(a => a.Title),
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false).OfType<AssemblyDescriptionAttribute>().FirstOrDefault().Description,
                    typeof(HabboTranslateMainFrm).Assembly.GetName().Version);
            }

            //Bring the form to front
            BringToFront();
        }

        //Disable Input Combobox if automatic is checked
        private void SQIncoming_AutoChk_CheckedChanged(object sender, EventArgs e)
        {
            // With automatic detection on, the chat handlers replace the chosen input language, so
            // the combo box is disabled to match.
            SQIncoming_InputLangCb.Enabled = !SQIncoming_AutoChk.Checked;
        }

        //Disable Input Combobox if automatic is checked
        private void SQOutgoing_AutoChk_CheckedChanged(object sender, EventArgs e)
        {
            SQOutgoing_InputLangCb.Enabled = !SQOutgoing_AutoChk.Checked;
        }

        // Radio button change method - change the DeepL languagelist if selected
        private void rad_deepl_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the service reloads both language lists, because the two services use
            // different language codes.
            if (rad_deepl.Checked)
            {
                loadLanguageDeepLList();
            }
            else
            {
                loadLanguageGoogleList();
            }
        }

        //Set Own User via inputbox
        private void SQSetOwnUserBtn_Click(object sender, EventArgs e)
        {
            // The own-user lookup needs room users, which are only collected while connected.
            if (!connected)
            {
                MessageBox.Show("Please connect to a hotel first!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
            }
            else
            {
                InputBox.SetLanguage(InputBox.Language.English);
                DialogResult result = InputBox.ShowDialog("Enter a room and insert your own habboname to set your own user, else you won't be able to use !OWNUSER commands:",
                    "Own user", InputBox.Icon.Information, InputBox.Buttons.OkCancel, InputBox.Type.TextBox, new[] { "Item1", "Item2", "Item3" }, true, null, ownhabbo.Name, true);

                if (result == DialogResult.OK || result == DialogResult.Yes)
                {
                    // Exact, case-sensitive match on the name typed into the input box.
                    if (users.Any(item => item.Name == InputBox.ResultValue))
                    {
                        // Takes the first match when several room users share the same name.
                        ownhabbo = users.Where(item => item.Name == InputBox.ResultValue).First();
                        lbl_currentuser.Text = ownhabbo.Name;
                        lbl_currentuser.ForeColor = Color.Green;
                    }
                    else
                    {
                        MessageBox.Show("Cannot find user " + InputBox.ResultValue + ". Please make sure you're in a room when set your own user and you've loaded the room after starting this extension.",
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                    }
                }
            }
        }

        //Info labels mouse click
        private void lbl_currentuser_MouseClick(object sender, MouseEventArgs e)
        {
            if (!connected)
            {
                MessageBox.Show("Please connect to a hotel first!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
            }
            else
            {
                // Both the -99999 sentinel and 0 mean the own user is not known, so the user-data
                // request is sent again.
                if (ownhabbo.ID == -99999 || ownhabbo.ID == 0)
                {
                    fenretro.PacketFunctions.SendToServerAsync(new RequestUserData().getStructure());
                }
            }
        }

        //Update mouse click
        private void lbl_hashes_MouseClick(object sender, MouseEventArgs e)
        {
            if (connected)
            {
                // The label only acts when a newer hashes file exists for this hotel.
                if (fenretro.Update.CheckUpdateFile(fenretro.HashesFilepath, hotelId, "hashes.hash"))
                {
                    using Form owner = new Form { TopMost = true };
                    DialogResult result = MessageBox.Show(owner, "Update for hashes detected! I recommend you to update them before using the extension. Do you want to update the hashes now?",
                        "Update hashes?", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxTopMost);
                    if (result == DialogResult.Yes)
                    {
                        // Downloads the new file, then reruns the status check, reloads the hashes
                        // into the packet functions, and reattaches triggers so the header lookups
                        // use the new values.
                        fenretro.Update.GetNewFile(fenretro.HashesFilepath, hotelId, "hashes.hash");
                        if (!bgw_hashes.IsBusy)
                        {
                            bgw_hashes.RunWorkerAsync();
                        }
                        // LoadHashes comes after GetNewFile so the freshly downloaded file is the
                        // one read.
                        fenretro.PacketFunctions.LoadHashes();

                        //Define all the Triggers - After Connacted to a hotel (if connected switching the hotel)
                        setTriggers();
                    }
                }
            }
        }

        //Open website on update module notification click
        private void lbl_module_MouseClick(object sender, MouseEventArgs e)
        {
            if (updateurl != string.Empty)
            {
                // Opens the address from the second line of the version file with the system's
                // default handler.
                Process.Start(updateurl);
            }
        }

        //Hashes bgw
        private void bgw_hashes_DoWork(object sender, DoWorkEventArgs e)
        {
            // The same check as the label click, run in the background at connect so the label
            // shows the hashes status without a click.
            // The check runs on the worker's thread; the label is set on the UI thread.
            if (fenretro.Update.CheckUpdateFile(fenretro.HashesFilepath, hotelId, "hashes.hash"))
            {
                // Invoke blocks the worker until the UI thread has applied the label change.
                Invoke((MethodInvoker)(() =>
                {
                    lbl_hashes.Text = "Update for Hashes found!";
                    lbl_hashes.ForeColor = Color.Red;
                }));
            }
            else
            {
                Invoke((MethodInvoker)(() =>
                {
                    lbl_hashes.Text = " Hashes are up to date  ";
                    lbl_hashes.ForeColor = Color.Green;
                }));
            }
        }

        //Stay on top toggle
        private void chk_stayontop_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the checkbox straight onto the form's TopMost property.
            TopMost = chk_stayontop.Checked;
        }

        public override void ModifyGame(HGame game)
        {
            // Passes straight to the base extension with no changes of its own.
            base.ModifyGame(game);
        }

        public override void ModifyGameData(HGameData gameData)
        {
            base.ModifyGameData(gameData);
        }

        public override void HandleOutgoing(DataInterceptedEventArgs e)
        {
            //Check if connected
            if (Connection != null && (Connection.TotalOutgoing > 0 || Connection.TotalIncoming > 0) && (Connection.Address != null))
            {
                // The first intercepted packet on a live connection triggers the connect setup
                // through the property setter; later packets find the flag already set.
                if (!connected)
                {
                    connected = true;
                }
            }
            base.HandleOutgoing(e);
        }

        /// <summary>
        /// Same connection check as the outgoing path, so whichever direction carries the first
        /// packet starts the setup.
        /// </summary>
        public override void HandleIncoming(DataInterceptedEventArgs e)
        {
            //Check if connected
            if (Connection != null && (Connection.TotalOutgoing > 0 || Connection.TotalIncoming > 0) && (Connection.Address != null))
            {
                if (!connected)
                {
                    connected = true;
                }
            }
            base.HandleIncoming(e);
        }

        /// <summary>
        /// Incoming names are looked up with the client as destination and outgoing names with the
        /// server, so the same name, such as RoomUserTalk, resolves to a different header in each
        /// direction.
        /// </summary>
        public void setTriggers()
        {
            //Chat Incoming
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUserTalk", HDestination.Client), InRoomUserTalk);
            // Shout and whisper use their own packet names and handlers, alongside plain talk.
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUserShout", HDestination.Client), InRoomUserShout);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUserWhisper", HDestination.Client), InRoomUserWhisper);

            //User Data Incoming
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUserData", HDestination.Client), InRoomUserData);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("PostItData", HDestination.Client), InPostItData);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("FriendPrivateMessage", HDestination.Client), InFriendPrivateMessage);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("GuildForumComments", HDestination.Client), InGuildForumComments);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("GuildForumData", HDestination.Client), InGuildForumData);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("GuildForumThreads", HDestination.Client), InGuildForumThreads);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("GuildForumList", HDestination.Client), InGuildForumList);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("GuildOpen", HDestination.Client), InGuildOpen);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("AddFloorItem", HDestination.Client), InAddFloorItem);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomFloorItems", HDestination.Client), InRoomFloorItems);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("BotSettings", HDestination.Client), InBotSettings);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("NewNavigatorSearchResults", HDestination.Client), InNewNavigatorSearchResults);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomSettings", HDestination.Client), InRoomSettings);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomData", HDestination.Client), InRoomData);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("GuildManage", HDestination.Client), InGuildManage);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUsers", HDestination.Client), InRoomUsers);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUserRemove", HDestination.Client), InRoomUserRemove);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUserNameChanged", HDestination.Client), InRoomUserNameChanged);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("HotelView", HDestination.Client), InHotelView);
            Triggers.InAttach(fenretro.PacketFunctions.GetHeaderByName("UserData", HDestination.Client), InUserData);

            //Chat Outgoing
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("PostItSaveData", HDestination.Server), OutPostItSaveData);
            // Outgoing triggers cover the text the user types: chat, private messages, forum
            // comments, mottos, room, bot and gift texts.
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUserTalk", HDestination.Server), OutRoomUserTalk);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUserShout", HDestination.Server), OutRoomUserShout);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("RoomUserWhisper", HDestination.Server), OutRoomUserWhisper);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("FriendPrivateMessage", HDestination.Server), OutFriendPrivateMessage);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("GuildForumAddComment", HDestination.Server), OutGuildForumAddComment);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("GuildChangeNameDesc", HDestination.Server), OutGuildChangeNameDesc);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("RequestGuildBuy", HDestination.Server), OutRequestGuildBuy);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("SaveMotto", HDestination.Server), OutSaveMotto);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("RequestCreateRoom", HDestination.Server), OutRequestCreateRoom);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("RoomSettingsSave", HDestination.Server), OutRoomSettingsSave);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("BuyRoomPromotion", HDestination.Server), OutBuyRoomPromotion);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("CatalogBuyItemAsGift", HDestination.Server), OutCatalogBuyItemAsGift);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("BotSaveSettings", HDestination.Server), OutBotSaveSettings);
            Triggers.OutAttach(fenretro.PacketFunctions.GetHeaderByName("ConfirmChangeName", HDestination.Server), OutConfirmChangeName);
        }

        //InChat
        private void InRoomUserTalk(DataInterceptedEventArgs e)
        {
            //copy packet to safe it with new thread and buffer
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());

            // Both the chat-type box and the incoming-direction box must be ticked; otherwise the
            // packet is not blocked and reaches the client unchanged.
            if (SQChat_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    // Reads the combo boxes when the task runs, not when the packet arrived, so
                    // the selections at that moment are used.
                    string inputLangCode = ((ComboboxItem)SQIncoming_InputLangCb.SelectedItem).Value.ToString();
                    string outputLangCode = ((ComboboxItem)SQIncoming_OutputLangCb.SelectedItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked)
                    {
                        // With automatic detection on, Google is sent "auto" as the source code.
                        inputLangCode = "auto";
                    }
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked)
                    {
                        // With automatic detection on, DeepL is sent an empty source code.
                        inputLangCode = "";
                    }
                    string translator = "deepl";
                    if (rad_google.Checked)
                    {
                        translator = "google";
                    }
                    FenreTro.Packets.Objects.Incoming.RoomUserTalk roomUserTalk = fenretro.PacketParser.InRoomUserTalk(packetcopy);
                    // Messages whose room index matches the own user's are not translated but are
                    // still re-sent unchanged, because the original was blocked.
                    if (roomUserTalk.UserRoomID != ownhabbo.RoomID)
                    {
                        string addString = "";
                        if (SQIncoming_OriginalChk.Checked)
                        {
                            // Example: original "hola" translated to "hello" becomes "hello
                            // [hola]" when the original box is ticked.
                            addString = " [" + roomUserTalk.Message + "]";
                        }
                        // The translated text goes back into the parsed object, and getStructure
                        // rebuilds the packet from its fields.
                        roomUserTalk.Message = FenreTro.Various.Translate.GetTranslatedText(translator, roomUserTalk.Message, inputLangCode, outputLangCode) + addString;
                    }
                    //modify packet    
                    fenretro.PacketFunctions.SendToClientAsync(roomUserTalk.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // Set on the handler's thread right after the task starts, so the original is held
                // back and only the task's rebuilt packet, or the copy on failure, reaches the
                // client.
                e.IsBlocked = true;
            }
        }

        private void InRoomUserShout(DataInterceptedEventArgs e)
        {
            //copy packet to safe it with new thread and buffer
            FenreTro.HMessage.HMessage packetcopy = new FenreTro.HMessage.HMessage(e.Packet.ToBytes());

            // Same conditions and flow as plain talk, applied to shouted messages.
            if (SQChat_ActiveChk.Checked && SQIncoming_ActiveChk.Checked)
            {
                Task.Run(() =>
                {
                    string inputLangCode = ((ComboboxItem)SQIncoming_InputLangCb.SelectedItem).Value.ToString();
                    string outputLangCode = ((ComboboxItem)SQIncoming_OutputLangCb.SelectedItem).Value.ToString();
                    if (SQIncoming_AutoChk.Checked && rad_google.Checked)
                    {
                        inputLangCode = "auto";
                    }
                    if (SQIncoming_AutoChk.Checked && rad_deepl.Checked)
                    {
                        inputLangCode = "";
                    }
                    string translator = "deepl";
                    if (rad_google.Checked)
                    {
                        translator = "google";
                    }
                    FenreTro.Packets.Objects.Incoming.RoomUserShout roomUserShout = fenretro.PacketParser.InRoomUserShout(packetcopy);
                    // The own-user check uses the room index from the parsed shout, just as the
                    // talk handler does.
                    if (roomUserShout.UserRoomID != ownhabbo.RoomID)
                    {
                        string addString = "";
                        if (SQIncoming_OriginalChk.Checked)
                        {
                            addString = " [" + roomUserShout.Message + "]";
                        }
                        roomUserShout.Message = FenreTro.Various.Translate.GetTranslatedText(translator, roomUserShout.Message, inputLangCode, outputLangCode) + addString;
                    }
                    //modify packet    
                    fenretro.PacketFunctions.SendToClientAsync(roomUserShout.getStructure());
                }).ContinueWith(t => Connection.SendToClientAsync(packetcopy.ToBytes()), TaskContinuationOptions.OnlyOnFaulted);
                // Blocks the original shout; the background task or its failure continuation sends
                // the client a packet in its place.
                e.IsBlocked = true;
            }
        }
    }
}
