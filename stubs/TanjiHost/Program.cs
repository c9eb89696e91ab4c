// Stand-in for the host program that loads the module between the game client and the game
// server. It creates the module's window, hands it a connection that prints what the module sends
// and a game whose header numbers come from messages.txt (hash, tab, header), and reads packets
// from standard input: "in <packet text>" as sent by the server, "out <packet text>" as sent by the
// client. Each packet goes to the module on the window's thread and, unless the module blocked
// it, on to its receiver. The window closes a few seconds after the input ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Habbo.Translate.Forms;
using Sulakore.Communication;
using Sulakore.Habbo;
using Sulakore.Protocol;

namespace TanjiHost
{
    public class Connection : IHConnection
    {
        private int _totalIncoming, _totalOutgoing;
        public DateTime LastSent { get; private set; } = DateTime.Now;

        public string Host => "localhost";
        public int Port => 30000;
        public IPAddress Address => IPAddress.Loopback;
        public int TotalIncoming => _totalIncoming;
        public int TotalOutgoing => _totalOutgoing;

        public void Count(HDestination destination)
        {
            if (destination == HDestination.Client)
                Interlocked.Increment(ref _totalIncoming);
            else
                Interlocked.Increment(ref _totalOutgoing);
        }

        public Task<int> SendToServerAsync(byte[] data)
        {
            return Print("server <- ", data);
        }

        public Task<int> SendToClientAsync(byte[] data)
        {
            return Print("client <- ", data);
        }

        public Task<int> Print(string receiver, byte[] data)
        {
            LastSent = DateTime.Now;
            Console.WriteLine(receiver + HMessage.ToString(data));
            return Task.FromResult(data.Length);
        }
    }

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            Connection connection = new Connection();
            IEnumerable<KeyValuePair<string, ushort>> messageIds = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "messages.txt"))
                .Select(line => line.Split('\t'))
                .Where(fields => fields.Length == 2)
                .Select(fields => new KeyValuePair<string, ushort>(fields[0], ushort.Parse(fields[1])));

            HabboTranslateMainFrm form = new HabboTranslateMainFrm { Connection = connection };
            form.ModifyGame(new HGame("PRODUCTION-STANDIN", messageIds));
            form.Shown += (sender, e) => new Thread(() => Read(form, connection)) { IsBackground = true }.Start();
            Application.Run(form);
        }

        private static void Read(HabboTranslateMainFrm form, Connection connection)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Trim().Split(new[] { ' ' }, 2);
                if (parts.Length < 2 || (parts[0] != "in" && parts[0] != "out"))
                {
                    Console.WriteLine("type: in <packet text>  or  out <packet text>, e.g. in {l}{u:1001}{i:5}{s:hola}{i:0}{i:0}{i:0}{i:0}");
                    continue;
                }
                HDestination destination = parts[0] == "in" ? HDestination.Client : HDestination.Server;
                DataInterceptedEventArgs e;
                try
                {
                    e = new DataInterceptedEventArgs(new HMessage(parts[1], destination));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("not a packet: " + ex.Message);
                    continue;
                }
                connection.Count(destination);
                form.Invoke((MethodInvoker)(() =>
                {
                    if (destination == HDestination.Client)
                        form.HandleIncoming(e);
                    else
                        form.HandleOutgoing(e);
                }));
                if (!e.IsBlocked)
                    connection.Print(destination == HDestination.Client ? "client <- " : "server <- ", e.Packet.ToBytes());
            }
            while (DateTime.Now - connection.LastSent < TimeSpan.FromSeconds(3))
                Thread.Sleep(200);
            form.Invoke((MethodInvoker)(() => Application.Exit()));
        }
    }
}
