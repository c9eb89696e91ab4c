/*
 * Hosts the real translation window on its own STA thread with a message loop, hands it a
 * recording connection and a game in which every message name has a fixed header, and points its
 * update and translation URLs at a loopback server through environment variables. Tests drive it
 * through Do, which runs work on the window's thread. Send, with its Incoming and Outgoing
 * wrappers, plays a packet into the handlers, and Sent polls what the connection recorded. The
 * constructor waits for the window to show, and Dispose closes it and clears the variables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Habbo.Translate.Forms;
using Sulakore.Communication;
using Sulakore.Habbo;
using Sulakore.Protocol;

namespace HabboTranslate.Tests
{
    /// <summary>
    /// Does the host's part for the module's real window: runs it on its own thread, hands it a
    /// connection and a game, and passes packets to it. A listener on 127.0.0.1 serves the update
    /// files and translates: DeepL answers D(text), Google G(text).
    /// </summary>
    public class ModuleHost : IDisposable
    {
        /// <summary>
        /// A name's position fixes its header, so reordering these lists changes every header and
        /// the name ranges that tests take by count.
        /// </summary>
        public static readonly string[] InNames = "RoomUserTalk RoomUserShout RoomUserWhisper RoomUserData PostItData FriendPrivateMessage GuildForumComments GuildForumData GuildForumThreads GuildForumList GuildOpen AddFloorItem RoomFloorItems BotSettings NewNavigatorSearchResults RoomSettings RoomData GuildManage RoomUsers RoomUserRemove RoomUserNameChanged HotelView UserData".Split(' ');
        public static readonly string[] OutNames = "RoomUserTalk RoomUserShout RoomUserWhisper PostItSaveData FriendPrivateMessage GuildForumAddComment GuildChangeNameDesc RequestGuildBuy SaveMotto RequestCreateRoom RoomSettingsSave BuyRoomPromotion CatalogBuyItemAsGift BotSaveSettings ConfirmChangeName RequestUserData RequestRoomLoad".Split(' ');

        private readonly Thread _thread;
        public HabboTranslateMainFrm Form { get; private set; }
        public TestConnection Connection { get; } = new TestConnection { TotalIncoming = 0 };
        public TestListener Web { get; }
        public string Hashes { get; set; }

        /// <summary>
        /// In names get headers from 1001 and Out names from 2001. For example, RoomUserShout is
        /// second in InNames, so In gives 1002. An unknown name has IndexOf -1 and gives 1000 or
        /// 2000.
        /// </summary>
        public static ushort In(string name) => (ushort)(1001 + Array.IndexOf(InNames, name));
        public static ushort Out(string name) => (ushort)(2001 + Array.IndexOf(OutNames, name));

        public ModuleHost()
        {
            // One line per message, holding direction, name and hash separated by tabs, where the
            // hash is h plus the header, e.g. Incoming, RoomUserTalk, h1001. A test can append
            // lines, or set this to null so the server answers 404.
            Hashes = string.Join("\n", InNames.Select(name => "Incoming\t" + name + "\th" + In(name)).Concat(OutNames.Select(name => "Outgoing\t" + name + "\th" + Out(name))));
            Web = new TestListener((request, body) =>
            {
                // Only the path is matched, so this one server serves the update files and both
                // translators. The hashes path carries the connection's Host and Port, localhost
                // and 30000.
                switch (request.Url.AbsolutePath)
                {
                    case "/localhost@30000/hashes.hash": return Hashes == null ? (404, "") : (200, Hashes);
                    case "/HabboTranslate/version.txt": return (200, "1.1.0\nhttp://127.0.0.1/update\n");
                    // The reply is a nested array whose first cell holds the text, with the
                    // query's q wrapped in G(...).
                    case "/translate_a/single": return (200, "[[[\"G(" + request.QueryString["q"] + ")\",\"\"]]]");
                    // The form-encoded body is parsed for its text field, which is echoed inside
                    // D(...) in the translations array.
                    case "/v2/translate": return (200, "{\"translations\":[{\"text\":\"D(" + HttpUtility.ParseQueryString(body)["text"] + ")\"}]}");
                    default: return (404, "");
                }
            });
            // Set before the window is built on its thread, and cleared in Dispose so that one
            // host's server address does not carry into the next test.
            foreach (string setting in new[] { "FENRETRO_UPDATE_URL", "FENRETRO_GOOGLE_URL", "FENRETRO_DEEPL_URL" })
                Environment.SetEnvironmentVariable(setting, Web.Url);

            ManualResetEvent shown = new ManualResetEvent(false);
            _thread = new Thread(() =>
            {
                Form = new HabboTranslateMainFrm { Connection = Connection };
                // Deletes a hashes file left from an earlier run, so a test that expects the file
                // after connecting cannot pass on a stale copy.
                File.Delete(Form.coreDir + "localhost@30000\\hashes.hash");
                // The game lists every In and Out header under the hash h plus its number, the
                // same hashes the served file gives.
                Form.ModifyGame(new HGame("PRODUCTION-TEST", InNames.Select(In).Concat(OutNames.Select(Out)).Select(id => new KeyValuePair<string, ushort>("h" + id, id))));
                Form.Shown += (s, e) => shown.Set();
                // Application.Run blocks this thread in the window's message loop until the form
                // closes.
                Application.Run(Form);
            });
            // WinForms windows and their modal boxes need a single-threaded apartment.
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
            // Waits at most 20 seconds. If the window never shows, the constructor returns anyway,
            // and Form may still be null.
            shown.WaitOne(20000);
        }

        /// <summary>
        /// Form.Invoke blocks until the delegate has run on the window's thread, then returns its
        /// boxed result, which is cast back to T.
        /// </summary>
        public T Do<T>(Func<T> function) => (T)Form.Invoke(function);

        public void Do(Action action) => Form.Invoke(action);

        /// <summary>
        /// Runs an action on the window's thread and answers the modal boxes it raises.
        /// </summary>
        public List<string> Answer(DialogResult answer, Action action, Action<Form> fill = null) => Do(() => Dialogs.Answer(answer, action, fill));

        /// <summary>
        /// Clicks a control the way the mouse does, through its wired events.
        /// </summary>
        public List<string> Click(Control control, DialogResult answer = DialogResult.OK, Action<Form> fill = null)
        {
            // OnClick and OnMouseClick are protected, so reflection raises both the Click and the
            // MouseClick events that a real left click fires, in that order.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo onMouseClick = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            return Answer(answer, () =>
            {
                onClick.Invoke(control, new object[] { EventArgs.Empty });
                // A left button, one click, at point (1, 1), with no wheel movement.
                onMouseClick.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            }, fill);
        }

        /// <summary>
        /// Searches every nested control; Single throws when the name is missing or appears more
        /// than once.
        /// </summary>
        public T Find<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        /// <summary>
        /// Picks the languages of a direction by their codes.
        /// </summary>
        public void Languages(string direction, string from, string to)
        {
            Do(() =>
            {
                // Box names are built from the direction prefix, e.g. SQIncoming_InputLangCb.
                // First throws if no item has that code as its Value.
                foreach ((string box, string code) in new[] { (direction + "_InputLangCb", from), (direction + "_OutputLangCb", to) })
                {
                    ComboBox combo = Find<ComboBox>(box);
                    combo.SelectedItem = combo.Items.Cast<FenreTro.Controls.ComboboxItem>().First(item => (string)item.Value == code);
                }
            });
        }

        /// <summary>
        /// Passes a packet to the module as the host does; true when the module blocked it.
        /// </summary>
        public bool Send(HDestination destination, HMessage packet)
        {
            // The connection's counter for the packet's direction rises by one before the handler
            // runs, on the test thread.
            DataInterceptedEventArgs e = new DataInterceptedEventArgs(packet);
            if (destination == HDestination.Client)
                Connection.TotalIncoming++;
            else
                Connection.TotalOutgoing++;
            Do(() =>
            {
                if (destination == HDestination.Client)
                    Form.HandleIncoming(e);
                else
                    Form.HandleOutgoing(e);
            });
            // Read after Invoke has returned, so only blocking done during the handler call itself
            // shows here.
            return e.IsBlocked;
        }

        /// <summary>
        /// The header comes from In(name) or Out(name), and the body follows in the same field
        /// notation.
        /// </summary>
        public bool Incoming(string name, string body) => Send(HDestination.Client, new HMessage("{l}{u:" + In(name) + "}" + body, HDestination.Client));

        public bool Outgoing(string name, string body) => Send(HDestination.Server, new HMessage("{l}{u:" + Out(name) + "}" + body, HDestination.Server));

        /// <summary>
        /// The next packet that the module sent there, read as the given message.
        /// </summary>
        public T Sent<T>(List<byte[]> sent, int index, Func<FenreTro.HMessage.HMessage, T> read)
        {
            // Polls every 100 ms for about 10 seconds until the list has more than index entries;
            // if nothing arrives, the indexer below throws.
            for (int wait = 0; wait < 100 && sent.Count <= index; wait++)
                Thread.Sleep(100);
            lock (sent) return read(new FenreTro.HMessage.HMessage(sent[index]));
        }

        /// <summary>
        /// Waits until the window's thread has run what the handlers left for it.
        /// </summary>
        public void Settle()
        {
            // The fixed pause lets work running off the window's thread finish and post back. The
            // empty Invoke then waits until the window has run everything queued before it.
            Thread.Sleep(500);
            Do(() => { });
        }

        public void Connect()
        {
            // The first incoming packet starts the module's connection steps. Waiting for its
            // first packet to the server, which the first-packet test checks is RequestUserData,
            // shows those steps ran.
            Incoming("HotelView", "");
            Sent(Connection.ToServer, 0, packet => packet);
        }

        public void Dispose()
        {
            // Closing on the window's thread ends Application.Run so the thread can finish; the
            // join waits at most 10 seconds.
            Do(() => Form.Close());
            _thread.Join(10000);
            Web.Dispose();
            foreach (string setting in new[] { "FENRETRO_UPDATE_URL", "FENRETRO_GOOGLE_URL", "FENRETRO_DEEPL_URL" })
                Environment.SetEnvironmentVariable(setting, null);
        }
    }
}
